/*
 * Builds an Excel workbook with EPPlus that compares product tax data, saves it and then tries to
 * open it. It first reloads products and companies through egs, then indexes products by codItem
 * and history entries from lista_Historico_de_lancamentos_sped by codigo_item. The first sheet
 * lists history entries with a positive valor_icms, but only where the matched product's cfop
 * equals cpt.GK() and the entry's own cfop is neither of two excluded values. The second sheet
 * classifies each item of egs.lista_XML_planilha against the history kept for its product code.
 * Both sheets use the same header setup, the row cursor linha and precomputed column-letter lists.
 */
using System;
using System.Windows.Forms;
using coi;
using LorveRen.W_classes;
using System.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using System.IO;
using PdfSharp.Pdf.IO;
using System.Collections.Generic;
using PdfSharp.Pdf;
using System.Diagnostics;
using System.Drawing;
using LorveRen.W_classes.Acesso_dados;
using Font = System.Drawing.Font;
using System.Text.RegularExpressions;
using LorveRen.W_classes.minhareceita;
using LorveRen.W_classes.Impostos;
using FuzzySharp;
using Npgsql;
using System.ServiceModel;
using System.Collections.Concurrent;
using LorveRen.Funções_Frontend;
using OfficeOpenXml;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        /// <summary>
        /// Reads form state that must already be filled: local, txt_cod_cliente, txtRazaoSocial,
        /// Cnpj_auditoria, the header tables ehw and ehu, lista_Historico_de_lancamentos_sped and
        /// egs.lista_XML_planilha. Exceptions raised before the outer try, in the egs calls or
        /// while the dictionaries are built, are not caught here and reach the caller.
        /// </summary>
        public void Buscar_tributacao_Produto_no_banco_do_sistema_LorveRen_e_comparar_com_a_saida_no_modelo_65()
              {
            // Both reloads must finish before the dictionaries below are built, because
            // lista_produtos is taken from egs.lista_produto at that moment. The first sheet's
            // company lookup also reads egs.listaEmpresas.
            egs.lista_produto.Clear();
            egs.SelecionarProduto_Banco(00000000000000);
            egs.SelecionarTodasEmpresas();


            // Grouping first makes every key unique, so ToDictionary cannot fail on duplicate
            // codes. Each value holds all products with that codItem in their original order, and
            // the lookup later uses only the first of them.
            var lista_produtos = egs.lista_produto
                .GroupBy(op5 => op5.codItem)
                .ToDictionary(g => g.Key, g => g.ToList());


            // The history lists keep the order of lista_Historico_de_lancamentos_sped. This
            // matters because the second sheet's IRPJ checks take the first matching entry in that
            // order, not the newest one.
            var lista_LidPlusP = lista_Historico_de_lancamentos_sped
        .GroupBy(op5 => op5.codigo_item)
        .ToDictionary(grupo => grupo.Key, grupo => grupo.ToList());

            // Execução Normal 

            string Diretorio_verifica_pasta = local + cpt.aD() + txt_cod_cliente.Text + cpt.ac() + egs.EncryptString(txtRazaoSocial.Text) + cpt.cAe() + DateTime.Now.ToString(cpt.aq()) + cpt.aR();
            // The whole export, including the file save, runs only when the built path differs
            // from cpt.E(). Otherwise the method ends after loading the data.
            if (Diretorio_verifica_pasta != cpt.E())
            {
                try
                {
                    string caracteresRestantes = cpt.ar();
                    Regex regex = new Regex(caracteresRestantes);

                    // Every occurrence of cpt.aR() and cpt.aS() in the path is replaced with
                    // cpt.E(). Then cpt.aR() is appended once, so the final path ends with exactly
                    // that suffix.
                    string diretorio_final_geral = Diretorio_verifica_pasta.Replace(cpt.aR(), cpt.E()).Replace(cpt.aS(), cpt.E()) + cpt.aR();


                    // A single row cursor serves both sheets. It is set to 4 before each sheet's
                    // data loop and advances only after a row is fully written.
                    int linha = 0;
                    // Criando o workbook
                    using (ExcelPackage package = new ExcelPackage())
                    {

                        // Adicionando uma nova planilha
                        ExcelWorksheet tabela_Aprecias = package.Workbook.Worksheets.Add(cpt.cAF());
                        // Both sheets belong to one package, so they are written together by the
                        // single SaveAs call near the end.
                        ExcelWorksheet tabela_Ignorar = package.Workbook.Worksheets.Add(cpt.cAf());

                        // Escrevendo o titulo
                        tabela_Aprecias.Cells[cpt.FY()].Value = cpt.jR();
                        tabela_Aprecias.Cells[cpt.FY()].Style.Font.Bold = true;

                        // Escrevendo o titulo
                        tabela_Aprecias.Cells[cpt.jr()].Value = cpt.jS();
                        tabela_Aprecias.Cells[cpt.jr()].Style.Font.Bold = true;

                        // Escrevendo o nome do cliente
                        tabela_Aprecias.Cells[cpt.Fy()].Value = (txt_cod_cliente.Text) + cpt.ac() + egs.EncryptString(txtRazaoSocial.Text);
                        tabela_Aprecias.Cells[cpt.Fy()].Style.Font.Bold = true;

                        // Escrevendo o CNPJ do cliente 

                        tabela_Aprecias.Cells[cpt.HK()].Value = egs.EncryptString((Convert.ToUInt64(Cnpj_auditoria)).ToString(cpt.ag()));
                        tabela_Aprecias.Cells[cpt.HK()].Style.Font.Bold = true;

                        // EPPlus freezes the rows above row 4. Passing column 1 leaves no columns
                        // frozen.
                        tabela_Aprecias.View.FreezePanes(4, 1); // Congele a linha 4
                        tabela_Aprecias.Cells[cpt.cAG()].AutoFilter = true; // Ativando o AutoFiltro na linha especificada

                        int col = 0;
                        string coluna = cpt.E();
                        int largura = 0;

                        // Each row of ehw is a header name with a column width. The width must
                        // parse as an integer or Convert.ToInt32 throws. A_Z takes the 0-based
                        // index, but EPPlus columns are 1-based, hence col + 1. For example, i = 0
                        // writes A_Z(0) and sets the width of Column(1).
                        for (int i = 0; i < ehw.GetLength(0); i++)
                        {
                            coluna = ehw[i, 0];
                            largura = Convert.ToInt32(ehw[i, 1]);

                            string Letra = A_Z(col);
                            tabela_Aprecias.Cells[Letra + cpt.fJ()].Value = coluna;
                            tabela_Aprecias.Cells[Letra + cpt.fJ()].Style.Font.Bold = true;

                            tabela_Aprecias.Column(col + 1).Width = largura;
                            col++;
                        }
                        // Data rows start at row 4, directly under the frozen area.
                        linha = 4;
                        // Lets the form process pending window messages during this long
                        // single-threaded export.
                        Application.DoEvents();


                        List<string> todos = new List<string>();
                        for (int i = 0; i < 500; i++)
                        {

                            todos.Add(A_Z(i));

                        }

                        // Each history entry produces at most one row on the first sheet. An
                        // exception thrown outside the inner try (for instance a null op) is
                        // discarded by the empty catch, and the loop moves on to the next entry.
                        foreach (FrmAuditor_Sped_fiscal.Historico_de_lancamentos_sped op in lista_Historico_de_lancamentos_sped)
                        {
                            try
                            {


                                // The null check is required: Dictionary.TryGetValue throws
                                // ArgumentNullException on a null key. Entries without
                                // codigo_barra are skipped.
                                if ((op.codigo_barra) != null)
                                {
                                    // The entry's codigo_barra is matched against product codItem
                                    // keys. When several products share that code, only the first
                                    // one is compared.
                                    LorveRen.W_classes.Acesso_dados.produto prodexistente = null;


                                    // Tentar buscar o produto correspondente à chave
                                    if (lista_produtos.TryGetValue(op.codigo_barra, out var lista))
                                    {
                                        // Pegar o primeiro produto da lista, se necessário (ou aplicar outra lógica de seleção)
                                        prodexistente = lista.FirstOrDefault();
                                    }




                                    if (prodexistente != null)
                                    {



                                        try
                                        {



                                            // A row is written only when three conditions all
                                            // hold: the stored product's cfop equals cpt.GK(), the
                                            // entry's valor_icms is above zero, and the entry's
                                            // cfop is neither cpt.gH() nor cpt.Cyo(). An entry
                                            // with valor_icms 0 or below is skipped even when the
                                            // cfop values would qualify.
                                            if (prodexistente.cfop == cpt.GK())
                                            {
                                                if (op.valor_icms > 0 && op.cfop != cpt.gH() && op.cfop != cpt.Cyo())
                                                {

                                                    int dd = 0;
                                                    string cnpj_da_empresa = cpt.E(), codigo_empresa_Id = cpt.E();

                                                    // Finds the first company whose Cnpj equals the
                                                    // entry's cnpj_declarante. cnpj_da_empresa receives
                                                    // that company's id_sistema_interno and
                                                    // codigo_empresa_Id its RazaoSocial. Both stay
                                                    // cpt.E() when no company matches.
                                                    foreach (LorveRen.W_classes.minhareceita.Empresa op2 in egs.listaEmpresas)
                                                    {

                                                        if (op2.Cnpj == op.cnpj_declarante)
                                                        {
                                                            cnpj_da_empresa = op2.id_sistema_interno.ToString();
                                                            codigo_empresa_Id = op2.RazaoSocial;
                                                            break;
                                                        }


                                                    }


                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.data_entrada.ToString(cpt.aC()));
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (cnpj_da_empresa);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.cnpj_declarante);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (codigo_empresa_Id);

                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.cnpj_fornecedor);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.nome_fornecedor);

                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (cpt.E());

                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.codigo_barra);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.unidade);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.ncm);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.cest);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.cst);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.serie);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.numero);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.codigo_item);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.descricao);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.quantidade);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.cfop);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (prodexistente.cfop);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.valor);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.baseCalculo);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.aliquota);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.valor_icms);
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (cpt.cAg());
                                                    tabela_Aprecias.Cells[todos[dd++] + linha.ToString()].Value = (op.chave);
                                                    // The cursor advances only after a complete row, so
                                                    // skipped entries leave no blank lines.
                                                    linha++;

                                                }
                                            }

                                        }
                                        catch (Exception ex)
                                        {

                                            // A failure while writing one row shows its message
                                            // and stack trace, then the loop continues with the
                                            // next entry. A partially written row keeps its cells,
                                            // because linha is not advanced on failure, so the
                                            // next written row overwrites them.
                                            string a_cabar_him = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                                            MessageBox.Show(a_cabar_him, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {


                            }
                        }


                        // Escrevendo o titulo
                        tabela_Ignorar.Cells[cpt.FY()].Value = cpt.jR();
                        tabela_Ignorar.Cells[cpt.FY()].Style.Font.Bold = true;

                        // Escrevendo o titulo
                        tabela_Ignorar.Cells[cpt.jr()].Value = cpt.jS();
                        tabela_Ignorar.Cells[cpt.jr()].Style.Font.Bold = true;

                        // Escrevendo o nome do cliente
                        tabela_Ignorar.Cells[cpt.Fy()].Value = (txt_cod_cliente.Text) + cpt.ac() + egs.EncryptString(txtRazaoSocial.Text);
                        tabela_Ignorar.Cells[cpt.Fy()].Style.Font.Bold = true;

                        // Escrevendo o CNPJ do cliente 

                        tabela_Ignorar.Cells[cpt.HK()].Value = egs.EncryptString((Convert.ToUInt64(Cnpj_auditoria)).ToString(cpt.ag()));
                        tabela_Ignorar.Cells[cpt.HK()].Style.Font.Bold = true;

                        tabela_Ignorar.View.FreezePanes(4, 1); // Congele a linha 4
                        tabela_Ignorar.Cells[cpt.cAG()].AutoFilter = true; // Ativando o AutoFiltro na linha especificada

                        int col1 = 0;
                        string coluna1 = cpt.E();
                        int largura1 = 0;

                        // The second sheet takes its header names and widths from ehu instead of
                        // ehw, using the same name/width rules and 0-to-1-based column shift as
                        // the first sheet.
                        for (int i = 0; i < ehu.GetLength(0); i++)
                        {
                            coluna1 = ehu[i, 0];
                            largura1 = Convert.ToInt32(ehu[i, 1]);

                            string Letra = A_Z(col1);
                            tabela_Ignorar.Cells[Letra + cpt.fJ()].Value = coluna1;
                            tabela_Ignorar.Cells[Letra + cpt.fJ()].Style.Font.Bold = true;

                            tabela_Ignorar.Column(col1 + 1).Width = largura1;
                            col1++;
                        }

                        // Resets the shared cursor so the second sheet's data also starts at row
                        // 4, whatever the first sheet reached.
                        linha = 4;
                        Application.DoEvents();

                        List<string> todos1 = new List<string>();
                        for (int i = 0; i < 500; i++)
                        {

                            todos1.Add(A_Z(i));

                        }

                        // Each XML item goes through three checks in order. The first two require
                        // icms == 0 and icms > 0, so at most one of them writes a row. The third
                        // check can add another row, so one XML item yields zero, one or two rows.
                        // A null cod_produto_xml makes TryGetValue throw outside the per-row try
                        // blocks, and the outer catch then ends the export before anything is
                        // saved.
                        foreach (LorveRen.W_classes.Acesso_dados.XML op4 in egs.lista_XML_planilha)
                        {




                            // Reset for every XML item. It stays null in all three checks when the
                            // product code has no history.
                            Historico_de_lancamentos_sped prodexistente = null;

                            // Keeps history entries whose alimcota_ICMS equals the item's
                            // aliq_icms, newest first, and takes at most three. All kept entries
                            // share that rate, so the Any(> 0) test is true exactly when aliq_icms
                            // is above zero. From those, the one with the largest valor_icms is
                            // chosen. For example, four matching entries give the three newest; if
                            // their valor_icms values are 10, 25 and 12, the entry with 25 is
                            // selected. With only two matching entries, nothing is selected.
                            if (lista_LidPlusP.TryGetValue(op4.cod_produto_xml, out var lista_historico))
                            {
                                // Lançamentos com a mesma alíquota de ICMS, mais recentes primeiro
                                var iRPJValido = lista_historico
                                    .Where(op5 => op5.alimcota_ICMS == op4.aliq_icms)
                                    .OrderByDescending(op5 => op5.data_entrada)
                                    .Take(3) // Pega até os últimos três itens
                                    .ToList();

                                // Verifica se há exatamente três itens válidos e se algum tem alíquota de ICMS > 0
                                if (iRPJValido.Count == 3 && iRPJValido.Any(op5 => op5.alimcota_ICMS > 0))
                                {
                                    // Seleciona o item com o maior valor de ICMS no grupo válido
                                    prodexistente = iRPJValido.OrderByDescending(op5 => op5.valor_icms).First();
                                }


                            }







                            // A row is written only when the selection above found an entry and
                            // the XML item's own icms is exactly zero.
                            if ((prodexistente != null) && (op4.icms == 0))
                            {
                                try
                                {

                                    int dd = 0;
                                    string cnpj_da_empresa = cpt.E(), codigo_empresa_Id = cpt.E();

                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.data_emissao.ToString(cpt.aC()));
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cnpj_emitente);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.razao);


                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.nItem);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.codigo_barra);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.unidade);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.ncm);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cest);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cst);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.serie);

                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.numero);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cod_produto_xml);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.descricao);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.quantidade);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cfop);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.valor);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.base_icms);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.aliq_icms);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.icms);

                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.valor);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (17);
                                    // Recomputes the tax at a fixed 17 percent of op4.valor,
                                    // rounded to two places. For example, valor 59.90 gives 10.183
                                    // and is written as 10.18. Exact midpoints follow Math.Round's
                                    // default to-even rounding.
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (Math.Round(op4.valor * 17 / 100, 2));
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.cAH());



                                    // The last six cells pair the chosen history entry
                                    // (valor_icms, cfop, numero, date, chave) with the XML item's
                                    // own chave. This lets both documents be traced from one row.
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.valor_icms);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.cfop);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.numero);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.data_entrada.ToString(cpt.aC()));
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.chave);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.chave);
                                    linha++;

                                }
                                catch (Exception ex)
                                {

                                    string a_cabar_him = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                                    MessageBox.Show(a_cabar_him, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                            }





                            // Buscar histórico de lançamentos correspondente
                            if (lista_LidPlusP.TryGetValue(op4.cod_produto_xml, out var lista_historico1))
                            {
                                // Replaces any earlier selection with the first history entry, in
                                // list order, whose IRPJ is above zero. The result becomes null
                                // when none qualifies, even if the previous check had found an
                                // entry.
                                prodexistente = lista_historico1.FirstOrDefault(op5 => op5.IRPJ > 0);
                            }



                            // This case needs a history entry with positive IRPJ and a positive
                            // icms on the XML item. Its rate and computed-tax cells are left as
                            // cpt.E() and its marker is cpt.cAh().
                            if ((prodexistente != null) && (op4.icms > 0))
                            {
                                try
                                {

                                    int dd = 0;

                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.data_emissao.ToString(cpt.aC()));
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cnpj_emitente);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.razao);


                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.nItem);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.codigo_barra);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.unidade);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.ncm);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cest);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cst);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.serie);

                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.numero);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cod_produto_xml);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.descricao);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.quantidade);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cfop);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.valor);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.base_icms);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.aliq_icms);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.icms);

                                    // Filler values keep this row at the same 29 columns as the
                                    // other two layouts, so the columns stay aligned under the ehu
                                    // headers.
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.cAh());

                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.valor_icms);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.cfop);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.numero);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.data_entrada.ToString(cpt.aC()));
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (prodexistente.chave);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.chave);
                                    linha++;

                                }
                                catch (Exception ex)
                                {

                                    string a_cabar_him = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                                    MessageBox.Show(a_cabar_him, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                            }
                            // Buscar histórico de lançamentos correspondente
                            if (lista_LidPlusP.TryGetValue(op4.cod_produto_xml, out var lista_historico2))
                            {
                                // Again replaces the selection, this time with the first entry
                                // whose IRPJ is exactly zero.
                                prodexistente = lista_historico2.FirstOrDefault(op5 => op5.IRPJ == 0);
                            }



                            // Written when the product code has no history at all, or when its
                            // history has no entry with IRPJ equal to zero. The marker cell gets
                            // cpt.cAI().
                            if (prodexistente == null)
                            {
                                try
                                {

                                    int dd = 0;

                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.data_emissao.ToString(cpt.aC()));
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cnpj_emitente);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.razao);


                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.nItem);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.codigo_barra);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.unidade);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.ncm);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cest);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cst);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.serie);

                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.numero);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cod_produto_xml);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.descricao);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.quantidade);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.cfop);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.valor);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.base_icms);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.aliq_icms);
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.icms);

                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.cAI());

                                    // No history entry is involved here, so the five history cells
                                    // get cpt.E() and only the XML chave fills the last column.
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (cpt.E());
                                    tabela_Ignorar.Cells[todos1[dd++] + linha.ToString()].Value = (op4.chave);
                                    linha++;

                                }
                                catch (Exception ex)
                                {

                                    string a_cabar_him = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                                    MessageBox.Show(a_cabar_him, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                            }
                        }





                        tabela_Aprecias.View.ZoomScale = 70; // Define o zoom para 70%
                        tabela_Ignorar.View.ZoomScale = 70; // Define o zoom para 70%

                        // Salvando o arquivo
                        package.SaveAs(new FileInfo(diretorio_final_geral));

                        // The workbook is already saved at this point, so a failure to open it is
                        // ignored and the file stays on disk.
                        try
                        {
                            // Opens the saved path with the program associated with its extension.
                            Process.Start(diretorio_final_geral);

                        }
                        catch (Exception ex)
                        {


                        }
                    }
                }
                catch (Exception ex)
                {

                    // Catches any failure from building the path through saving. The message is
                    // made of cpt.aK(), the exception message, cpt.ak() and the stack trace, with
                    // cpt.aL() as caption. Nothing is saved when the failure happens before
                    // SaveAs.
                    string a_cabar_him = cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace;
                    MessageBox.Show(a_cabar_him, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }




    }
}
