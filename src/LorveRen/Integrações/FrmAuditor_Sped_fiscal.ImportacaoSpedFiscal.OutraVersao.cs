/*
 * Reads a pipe-delimited SPED fiscal text file line by line and branches on the register code in
 * the second field. It fills form-level lists: participants (0150), products and unit factors
 * (0200/0220), fixed assets and their credit data (0300, 0305, 0500, 0600, G110, G125), invoices
 * (C100), item lines and merchandise movements (C170), and stock inventory (H005/H010). Many
 * registers use state left by earlier lines, such as the header date, the last C100 document, the
 * last 0200 product or the last 0300 asset, so results depend on the file's record order. A second
 * routine merges the imported item lines by access key. Two click handlers put a chosen file or
 * folder path into text boxes, and the first then calls listar_arquivos_sped.
 */
#pragma warning disable
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorveRen.W_classes;
using static LorveRen.W_classes.Acesso_dados;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        #region "Rotinas_gerais"
        /// <summary>
        /// Only the participant list, ehb and ehg are cleared here. lista_Bens_ciap,
        /// lista_Historico_de_lancamentos_sped, lista_Inventario_movimento_mercadorias and
        /// lista_Inventario are only added to by this method, so they keep whatever earlier calls
        /// put in them. sped_para_auditar is stamped on every item line, movement and inventory row
        /// created, so rows can later be filtered by it.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho, string sped_para_auditar)
        {
            // Lets the form process pending window messages before the long synchronous read
            // starts.
            Application.DoEvents();
            egs.lista_Bloco0150_F.Clear();
            ehb.Clear();
            ehg.Clear();

            string caminho_do_arquivo = caminho;
            // A missing file shows a warning and returns before anything is read, so the three
            // lists cleared above stay empty.
            if (!File.Exists(caminho_do_arquivo))
            {
                MessageBox.Show("O Arquivo :" + caminho_do_arquivo + " nao foi localizado!", "ATENÇÃO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Any exception that the inner handlers do not catch lands in the outer catch at the
            // end. Examples are a non-numeric quantity in C170, a bad date in C100 or a short
            // line. That catch shows the message and ends the import, and records already added
            // stay in the lists.
            try
            {

                // Running totals over C190 records, used later as the G125 participation index
                // (outras / prestações). They live for the whole file, so a G125 record only sees
                // the C190 lines that came before it.
                Double somar_prespostas = 0;
                Double somar_outras = 0;
                // Encoding.Default decodes with the platform's default encoding instead of one
                // chosen from the file's content.
                using (StreamReader sr = new StreamReader(caminho, Encoding.Default))
                {
                    string line;
                    
                    // These hold values from the latest 0000 header and the latest C100 document,
                    // so each following C170 line can be stamped with its company, model, series,
                    // number, key, participant and date.
                    string for_nome_empresa = "";
                    string for_cnpj = "";
                    string for_cod_participante = "";
                    string for_modelo = "";
                    string for_serie = "";
                    string for_num_doc = "";
                    string for_chave = "";
                    string for_emissao = "";
                    // Code of the last 0300 asset, used by the 0305 lines that follow it.
                    string historico_eitem = "";
                    string historico_ual = "";
                    // Both dates start as the current moment. A 0300 or C170 line before any 0000
                    // gets today as its reference month, and an H010 before any H005 gets today as
                    // its inventory date.
                    DateTime data_referencia_mensal = DateTime.Now;
                    DateTime data_referencia_ciap = DateTime.Now;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // SPED lines start and end with '|', so array[0] is empty and array[1] is
                        // the register code. For example, "|0000|x|" splits into "", "0000", "x",
                        // "".
                        string[] array = line.Split('|');
                        // Lines with fewer than four fields are skipped. Branches below index
                        // further than this, such as array[13] for 0200, and a shorter line throws
                        // into the outer catch.
                        if (array.Length >= 4)
                        {
                            if (array[1] == "0000")
                            {
                                try
                                {
                                    // The header's period date is in field 4 as ddMMyyyy, and the
                                    // company name and CNPJ are in fields 6 and 7. If parsing or
                                    // indexing fails, a notice is shown and continue skips the
                                    // rest of this line, so the previous reference date is kept.
                                    data_referencia_mensal = DateTime.ParseExact(array[4], "ddMMyyyy", null);
                                    for_nome_empresa = array[6];
                                    for_cnpj = array[7];
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Arquivo sem informações ou data informado inválido", "AVISO");
                                    continue;
                                }
                                
                            }
                            if (array[1] == "0150")
                            {
                                if (array.Length >= 8)
                                {
                                    // The participant code in field 2 is what C100 field 4 refers
                                    // to. The C170 branch searches this list by that code to fill
                                    // in the supplier data.
                                    Acesso_dados.Bloco0150_F bloco0150_F = new Acesso_dados.Bloco0150_F();
                                    bloco0150_F.codigo_0150_F = array[2];
                                    bloco0150_F.razao_0150_F = array[3];
                                    bloco0150_F.cnpj_0150_F = array[5];
                                    // When field 5 is empty, field 6 goes into the same property,
                                    // so later lookups read one document number either way.
                                    if (bloco0150_F.cnpj_0150_F == "")
                                    {
                                        bloco0150_F.cnpj_0150_F = array[6];
                                    }
                                    bloco0150_F.inscricao_0150_F = array[7];
                                    bloco0150_F.codmunicipio_0150_F = array[8];
                                    egs.lista_Bloco0150_F.Add(bloco0150_F);

                                }
                            }
                            // Product record. The digits-only form is still checked against the
                            // regex, but the raw code is stored either way so the later records
                            // that quote it match. For example, "AB-0123" is stored as "AB-0123".
                            if (array[1] == "0200")
                            {
                                // The product's unit is field 6, type field 7, NCM field 8 and
                                // CEST field 13.
                                bloco0200 bloco0200 = new bloco0200();
                                String padraoNcm = "^[1-9][*|0-9]";
                                string codigo_produto_normalizado = Regex.Replace(array[2], @"\D", "");
                                if (Regex.IsMatch(codigo_produto_normalizado, padraoNcm))
                                {
                                    bloco0200.codigoproduto0200 = array[2];
                                }
                                else
                                {
                                    bloco0200.codigoproduto0200 = array[2];
                                }
                                bloco0200.descricaoproduto0200 = array[3];
                                bloco0200.codbarraproduto0200 = array[4];
                                bloco0200.ncmproduto0200 = array[8];
                                bloco0200.cest0200 = array[13];
                                bloco0200.unidade0200 = array[6];
                                // The default conversion factor is 1, so a product with no 0220
                                // line keeps its quantity unchanged when a C170 quantity is
                                // multiplied by it later.
                                bloco0200.quantidade0220 = 1;
                                bloco0200.TIPO_ITEM = array[7];
                                
                                ehb.Add(bloco0200);
                                // Remembers the raw code of the last 0200 record so the 0220
                                // records that follow can find their product.
                                historico_ual = array[2];
                            }
                            // Only the first ehb entry with the last 0200 code is examined,
                            // because both branches break. The same unit overwrites that entry's
                            // factor. A different unit adds a copy with the new unit and factor.
                            // For example, product P stored in UN with factor 1, followed by
                            // "|0220|CX|12|", adds a P/CX entry with factor 12.
                            if (array[1] == "0220")
                            {
                                foreach (var item in ehb)
                                {
                                    if (item.codigoproduto0200 == historico_ual)
                                    {
                                        if (item.unidade0200 == array[2])
                                        {
                                            item.quantidade0220 = Convert.ToDouble(array[3]);
                                            break;
                                        }
                                        else
                                        {
                                            bloco0200 bloco0200 = new bloco0200();
                                            bloco0200.codigoproduto0200 = item.codigoproduto0200;
                                            bloco0200.descricaoproduto0200 = item.descricaoproduto0200;
                                            bloco0200.codbarraproduto0200 = item.codbarraproduto0200;
                                            bloco0200.ncmproduto0200 = item.ncmproduto0200;
                                            bloco0200.cest0200 = item.cest0200;
                                            bloco0200.unidade0200 = array[2];
                                            bloco0200.quantidade0220 = Convert.ToDouble(array[3]);
                                            // Breaking right after Add is required. Calling
                                            // MoveNext on ehb's enumerator after the list changed
                                            // would throw InvalidOperationException.
                                            ehb.Add(bloco0200);
                                            break;
                                        }
                                    }
                                }
                            }
                            // Fixed asset. It is tied to the reference month so a later G125
                            // record can find it by code and date.
                            if (array[1] == "0300")
                            {
                                // The asset code is field 2, the name field 4 and the account code
                                // field 6. The account code is later used to match 0500 lines.
                                Bens_ciap bens_CIAP = new Bens_ciap();
                                bens_CIAP.cod_bem = array[2];
                                bens_CIAP.nome_bem = array[4];
                                bens_CIAP.conta = array[6];
                                bens_CIAP.data = data_referencia_mensal;
                                lista_Bens_ciap.Add(bens_CIAP);
                                historico_eitem = array[2];
                            }
                            // Every asset in the list carrying the last 0300 code gets its cost
                            // center, function and useful life from fields 2 to 4.
                            if (array[1] == "0305")
                            {
                                foreach (var item in lista_Bens_ciap)
                                {
                                    if (item.cod_bem == historico_eitem)
                                    {
                                        item.centro_de_custo = array[2];
                                        item.funcao = array[3];
                                        item.vida_ultil = array[4];
                                    }
                                }
                            }
                            // Assets are matched by account code, not by position, so a 0500 line
                            // updates only assets whose 0300 line came earlier. The account code
                            // is field 6 and its description field 7.
                            if (array[1] == "0500")
                            {
                                foreach (var item in lista_Bens_ciap)
                                {
                                    if (item.conta == array[6])
                                    {
                                        item.descricao_conta = array[7];
                                    }
                                }
                            }
                            // Works like the 0500 branch. The cost-center code in field 3 is
                            // matched against the value set by 0305, and the name in field 4 is
                            // copied.
                            if (array[1] == "0600")
                            {
                                foreach (var item in lista_Bens_ciap)
                                {
                                    if (item.centro_de_custo == array[3])
                                    {
                                        item.nome_centro_de_custo = array[4];
                                    }
                                }
                            }
                            // Stores the current document's fields for the C170 lines that follow.
                            // Model is field 5, number 8, key 9 and series 7. for_emissao takes
                            // field 11 and falls back to field 10 when field 11 is empty.
                            if (array[1] == "C100")
                            {
                                for_modelo = array[5];
                                for_num_doc = array[8];
                                for_chave = array[9];
                                for_emissao = array[11];
                                if (for_emissao == "")
                                {
                                    for_emissao = array[10];
                                }
                                for_cod_participante = array[4];
                                for_serie = array[7];
                                // Each date defaults to today when its field is empty. A field
                                // that is not empty but not in ddMMyyyy form throws, and the outer
                                // catch ends the import.
                                DateTime emissao_d_c100 = DateTime.Now.Date;
                                DateTime entrada_d_c100 = DateTime.Now.Date;
                                // Despite its name, this variable holds field 10, which is parsed
                                // as the Emissao date.
                                string for_cod_participant2 = array[10];
                                if (for_cod_participant2 != "")
                                {
                                    emissao_d_c100 = DateTime.ParseExact(for_cod_participant2, "ddMMyyyy", null);
                                }
                                string entrada_d_c100_ = array[11];
                                if (entrada_d_c100_ != "")
                                {
                                    entrada_d_c100 = DateTime.ParseExact(entrada_d_c100_, "ddMMyyyy", null);
                                }
                                notas_lancadas_do_sped_fiscal notas_Lancadas_Do_Sped_Fiscal = new notas_lancadas_do_sped_fiscal();
                                notas_Lancadas_Do_Sped_Fiscal.Chave = for_chave;
                                notas_Lancadas_Do_Sped_Fiscal.Emissao = emissao_d_c100;
                                notas_Lancadas_Do_Sped_Fiscal.Entrada = entrada_d_c100;
                                notas_Lancadas_Do_Sped_Fiscal.Operacao_Entrada_saida = array[2];
                                notas_Lancadas_Do_Sped_Fiscal.numero = array[8];
                                notas_Lancadas_Do_Sped_Fiscal.Modelo = array[5];
                                notas_Lancadas_Do_Sped_Fiscal.situacao = array[6];
                                // The raw status code from field 6 is replaced by the text
                                // ObterDescricaoSituacaoDocumento returns for it.
                                notas_Lancadas_Do_Sped_Fiscal.situacao = ObterDescricaoSituacaoDocumento(notas_Lancadas_Do_Sped_Fiscal.situacao);
                                ehg.Add(notas_Lancadas_Do_Sped_Fiscal);
                            }
                            if (array[1] == "C170")
                            {
                                // One history row is built per item line, using the C100 state and
                                // the 0000 header held in the variables above. The item code is
                                // field 3.
                                Historico_de_lancamentos_sped historico = new Historico_de_lancamentos_sped();
                                historico.sped_para_auditar = sped_para_auditar;
                                historico.referencia_mes = data_referencia_mensal;
                                historico.empresa = for_nome_empresa;
                                historico.modelo_sped = for_modelo;
                                historico.cnpj_declarante = for_cnpj;
                                historico.serie = for_serie;
                                // The document number must be numeric. An empty or non-numeric
                                // value throws into the outer catch.
                                historico.numero = Convert.ToDouble(for_num_doc);
                                historico.codigo_item = array[3];
                                // The supplier is the first participant whose code equals the
                                // current C100's participant field. If none matches, the supplier
                                // fields are left unset.
                                foreach (Acesso_dados.Bloco0150_F item in egs.lista_Bloco0150_F)
                                {
                                    if (item.codigo_0150_F == for_cod_participante)
                                    {
                                        historico.cnpj_fornecedor = item.cnpj_0150_F;
                                        historico.nome_fornecedor = item.razao_0150_F;
                                        historico.ie_fornecedor = item.inscricao_0150_F;
                                        try
                                        {
                                            // The first two digits of an IBGE municipality code
                                            // are the state code. A failure in either lookup is
                                            // swallowed, so the state and city fields are left
                                            // unset.
                                            historico.ibge_fornecedor = egt.ufestado(item.codmunicipio_0150_F.Substring(0, 2));
                                            var cidade = egu.A(item.codmunicipio_0150_F);
                                            historico.cidade = cidade.Value.A();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        break;
                                    }
                                }
                                try
                                {
                                    // If for_emissao is empty or malformed, the error is swallowed
                                    // and data_entrada keeps its default.
                                    historico.data_entrada = DateTime.ParseExact(for_emissao, "ddMMyyyy", null);
                                }
                                catch (Exception)
                                {
                                }
                                historico.chave = for_chave;
                                historico.unidade = array[6];
                                historico.quantidade = Convert.ToDouble(array[5]);
                                // The description, NCM, CEST and barcode come from the first
                                // product with this code, whatever its unit.
                                foreach (var item in ehb)
                                {
                                    if (item.codigoproduto0200 == array[3])
                                    {
                                        historico.descricao = item.descricaoproduto0200;
                                        historico.ncm = item.ncmproduto0200;
                                        historico.cest = item.cest0200;
                                        historico.codigo_barra = item.codbarraproduto0200;
                                        break;
                                    }
                                }
                                historico.cst = array[10];
                                historico.cfop = array[11];
                                // Empty value, discount, base and ICMS fields become 0 instead of
                                // failing to parse. The fields read are 7, 8, 13 and 15.
                                historico.valor = 0;
                                if (array[7] != "")
                                {
                                    historico.valor = Convert.ToDouble(array[7]);
                                }
                                historico.desconto = 0;
                                if (array[8] != "")
                                {
                                    historico.desconto = Convert.ToDouble(array[8]);
                                }
                                historico.baseCalculo = 0;
                                if (array[13] != "")
                                {
                                    historico.baseCalculo = Convert.ToDouble(array[13]);
                                }
                                historico.valor_icms = 0;
                                if (array[15] != "")
                                {
                                    historico.valor_icms = Convert.ToDouble(array[15]);
                                }
                                historico.aliquota = array[14];
                                // Item lines with any of these CFOPs, written with or without a
                                // dot, add no merchandise movement. They are still added to the
                                // history list below.
                                if (historico.cfop == "1.556" ||
historico.cfop == "1556" ||
historico.cfop == "1.407" ||
historico.cfop == "1407" ||
historico.cfop == "1.551" ||
historico.cfop == "1551" ||
historico.cfop == "1.552" ||
historico.cfop == "1552" ||
historico.cfop == "2.551" ||
historico.cfop == "2551" ||
historico.cfop == "2.552" ||
historico.cfop == "2552" ||
historico.cfop == "1.910" ||
historico.cfop == "1.900" ||
historico.cfop == "1.551" ||
historico.cfop == "2.900" ||
historico.cfop == "2.910" ||
historico.cfop == "1.908" ||
historico.cfop == "2.908" ||
historico.cfop == "1910" ||
historico.cfop == "1900" ||
historico.cfop == "2900" ||
historico.cfop == "2910" ||
historico.cfop == "1908" ||
historico.cfop == "2908")
                                {
                                }
                                else
                                {
                                    // Matching on both code and unit picks the entry holding the
                                    // 0220 factor for the unit used on this line.
                                    foreach (var item in ehb)
                                    {
                                        try
                                        {
                                            if (item.codigoproduto0200 == array[3] && item.unidade0200 == array[6])
                                            {
                                                string historico_elistap = "";
                                                if (historico_elistap == "")
                                                {
                                                    Inventario_movimento_mercadorias inventario_Movimento_Mercadorias = new Inventario_movimento_mercadorias();
                                                    inventario_Movimento_Mercadorias.sped_para_auditar = sped_para_auditar;
                                                    // If for_emissao is not a valid ddMMyyyy date this
                                                    // throws. The catch below shows the message and
                                                    // moves to the next product entry, and no movement
                                                    // is added.
                                                    inventario_Movimento_Mercadorias.data = DateTime.ParseExact(for_emissao, "ddMMyyyy", null);
                                                    inventario_Movimento_Mercadorias.ano = data_referencia_mensal.ToString("yyyy");
                                                    // Non-digits are stripped before the numeric code is
                                                    // built. "12-34" becomes 1234. "AB-0123" becomes
                                                    // "0123", which fails the pattern because it starts
                                                    // with 0, so COD_ITEM is 0. A single digit such as
                                                    // "7" also fails because the pattern needs two
                                                    // characters.
                                                    string codigo_normalizado = Regex.Replace(array[3], @"\D", "");

                                                    if (Regex.IsMatch(codigo_normalizado, "^[1-9][*|0-9]"))
                                                    {
                                                        inventario_Movimento_Mercadorias.COD_ITEM = Convert.ToDouble(codigo_normalizado.Replace(',', '.'));
                                                    }
                                                    else
                                                    {
                                                        inventario_Movimento_Mercadorias.COD_ITEM = 0;
                                                    }
                                                    inventario_Movimento_Mercadorias.Descricao = item.descricaoproduto0200;
                                                    inventario_Movimento_Mercadorias.Cod_barra = item.codbarraproduto0200;
                                                    inventario_Movimento_Mercadorias.NCM = item.ncmproduto0200;
                                                    // The chapter is the first two NCM digits, so
                                                    // "84713012" gives 84. A code of two or fewer
                                                    // characters, or one that does not start with
                                                    // digits, leaves it at 0.
                                                    inventario_Movimento_Mercadorias.NCM_capitulo = 0;
                                                    if (inventario_Movimento_Mercadorias.NCM.Length > 2)
                                                    {
                                                        try
                                                        {
                                                            inventario_Movimento_Mercadorias.NCM_capitulo = Convert.ToDouble(inventario_Movimento_Mercadorias.NCM.Substring(0, 2));
                                                        }
                                                        catch (Exception)
                                                        {
                                                        }
                                                    }
                                                    inventario_Movimento_Mercadorias.UNID = item.unidade0200;
                                                    inventario_Movimento_Mercadorias.QTD = Convert.ToDouble(array[5]);
                                                    inventario_Movimento_Mercadorias.QTD_0220 = Convert.ToDouble(item.quantidade0220);
                                                    // Quantity times the unit's factor. For example, 2
                                                    // CX with a 0220 factor of 12 gives 24.
                                                    inventario_Movimento_Mercadorias.QTD_x_fator = inventario_Movimento_Mercadorias.QTD * inventario_Movimento_Mercadorias.QTD_0220;
                                                    inventario_Movimento_Mercadorias.Preco_C170 = Convert.ToDouble(array[7]);

                                                    // Unit price is the line value divided by the
                                                    // converted quantity, rounded to 2 places. A value
                                                    // of 120 over 24 units gives 5.00.
                                                    inventario_Movimento_Mercadorias.Preco_por_item = Math.Round(inventario_Movimento_Mercadorias.Preco_C170 / inventario_Movimento_Mercadorias.QTD_x_fator, 2);
                                                    // Document, supplier, CFOP and key come from the
                                                    // history row, so the supplier lookup above must run
                                                    // before this point.
                                                    inventario_Movimento_Mercadorias.documento = historico.numero;
                                                    inventario_Movimento_Mercadorias.cpf_fornecedor = historico.cnpj_fornecedor;
                                                    inventario_Movimento_Mercadorias.nome_fornecedor = historico.nome_fornecedor;
                                                    inventario_Movimento_Mercadorias.CFOP = historico.cfop;
                                                    inventario_Movimento_Mercadorias.chave = historico.chave;
                                                    lista_Inventario_movimento_mercadorias.Add(inventario_Movimento_Mercadorias);
                                                }
                                                // Stops after the first matching product entry, so
                                                // each C170 line adds at most one movement.
                                                break;
                                            }

                                        }
                                        catch (Exception e)
                                        {
                                            string mensagem_erro = "Mensagem do Erro: " + e.Message + ", Origem do erro: " + e.StackTrace;
                                            MessageBox.Show(mensagem_erro, "Falha ao carregar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            continue;
                                        }
                                    }
                                }
                                lista_Historico_de_lancamentos_sped.Add(historico);
                            }
                            // Field 3 is the CFOP, and fields 5 and 6 are the two amounts summed.
                            // An empty CFOP makes Substring throw into the outer catch.
                            if (array[1] == "C190")
                            {
                                if (array[5] != "" && (array[3].Substring(0, 1) == "1" ||
                                    array[3].Substring(0, 1) == "2" ||
                                    array[3].Substring(0, 1) == "3"))
                                {
                                    somar_prespostas = somar_prespostas + Convert.ToDouble(array[5]);
                                }
                                if (array[6] != "" && (array[3].Substring(0, 1) == "1" ||
                                    array[3].Substring(0, 1) == "2" ||
                                    array[3].Substring(0, 1) == "3"))
                                {
                                    somar_outras = somar_outras + Convert.ToDouble(array[6]);
                                }
                                // Listed CFOPs add field 5 to somar_outras as well. For example,
                                // CFOP 2102 with 100 in field 5 and 80 in field 6 adds 100 to
                                // somar_prespostas and 180 to somar_outras.
                                if (array[5] != "" && (array[3] == "2102" ||
                                    array[3] == "2949" || array[3] == "2406" || array[3] == "2407" ||
                                    array[3] == "6949" || array[3] == "6102" || array[3] == "6101" || array[3] == "6120" ||
                                    array[3] == "5914" ||
                                    array[3] == "1352" ||
                                    array[3] == "1353"))
                                {
                                    somar_outras = somar_outras + Convert.ToDouble(array[5]);
                                }
                            }
                            // Every asset loaded so far gets fields 6, 7 and 8. Assets from 0300
                            // lines after this G110 keep no index. Field 8 must parse as a number
                            // or the import ends.
                            if (array[1] == "G110")
                            {
                                foreach (var item in lista_Bens_ciap)
                                {
                                    item.total_das_saidas_tributas_G110 = array[6];
                                    item.total_das_saidas_G110 = array[7];
                                    item.indice_de_participacao_G110 = Convert.ToDouble(array[8]);
                                }
                            }
                            if (array[1] == "G125")
                            {
                                Double indice_arquivo = 0;
                                // The index uses only the C190 totals read before this G125. For
                                // example, 180 over 1000 gives 0.18.
                                indice_arquivo = somar_outras / somar_prespostas;
                                foreach (var item in lista_Bens_ciap)
                                {
                                    // An asset matches only if its code equals field 2 and the
                                    // date set from the 0000 header equals the date in field 3.
                                    // The first match is updated and the loop ends. An invalid
                                    // date throws into the outer catch.
                                    if (item.cod_bem == array[2] && item.data == DateTime.ParseExact(array[3], "ddMMyyyy", null))
                                    {
                                        item.data = DateTime.ParseExact(array[3], "ddMMyyyy", null);
                                        item.tipo = array[4];
                                        // Each ICMS part (own, ST, freight, rate difference)
                                        // resets to 0 and is read only when its field is not
                                        // empty.
                                        item.icms_proprio = 0;
                                        if (array[5] != "")
                                        {
                                            item.icms_proprio = Convert.ToDouble(array[5]);
                                        }
                                        item.icms_st = 0;
                                        if (array[6] != "")
                                        {
                                            item.icms_st = Convert.ToDouble(array[6]);
                                        }
                                        item.icms_frete = 0;
                                        if (array[7] != "")
                                        {
                                            item.icms_frete = Convert.ToDouble(array[7]);
                                        }
                                        item.icms_diferencia_aliquota = 0;
                                        if (array[8] != "")
                                        {
                                            item.icms_diferencia_aliquota = Convert.ToDouble(array[8]);
                                        }
                                        item.parcela = 0;
                                        if (array[9] != "")
                                        {
                                            item.parcela = Convert.ToDouble(array[9]);
                                        }
                                        item.valor_parcela_bruta = 0;
                                        if (array[10] != "")
                                        {
                                            item.valor_parcela_bruta = Convert.ToDouble(array[10]);
                                        }
                                        // All four derived values stay 0 when field 10 is empty.
                                        item.valor_parcela_proporcional = 0;
                                        if (array[10] != "")
                                        {
                                            // Gross installment times the G110 index. For example,
                                            // 100 times 0.8 gives 80.
                                            item.valor_parcela_proporcional = item.valor_parcela_bruta * item.indice_de_participacao_G110;
                                        }
                                        item.valor_parcela_bruta_calculada = 0;
                                        if (array[10] != "")
                                        {
                                            // The four ICMS parts summed and divided by 48. For
                                            // example, 3000 + 1000 + 500 + 300 = 4800, which gives
                                            // 100.
                                            item.valor_parcela_bruta_calculada = (item.icms_proprio + item.icms_st + item.icms_frete + item.icms_diferencia_aliquota) / 48;
                                        }
                                        item.valor_parcela_proporcional_calculada = 0;
                                        if (array[10] != "")
                                        {
                                            // The recomputed installment times the index built
                                            // from the C190 sums. For example, 100 times 0.18
                                            // gives 18.
                                            item.valor_parcela_proporcional_calculada = item.valor_parcela_bruta_calculada * indice_arquivo;
                                        }
                                        item.indice_de_participacao_no_arquivo_calculado = indice_arquivo;
                                        break;
                                    }
                                }

                            }
                            if (array[1] == "H005")
                            {
                                // Sets the date stamped on the H010 lines that follow it.
                                data_referencia_ciap = DateTime.ParseExact(array[2], "ddMMyyyy", null);
                            }
                            if (array[1] == "H010")
                            {
                                Inventario inventario = new Inventario();
                                inventario.sped_para_auditar = sped_para_auditar;
                                inventario.data = data_referencia_ciap;
                                inventario.COD_ITEM = array[2];
                                // Uses the first product with the item code. If that entry's NCM
                                // is shorter than two characters or not numeric, the chapter parse
                                // throws and the loop moves on to the next entry. The description
                                // and NCM already set are kept.
                                foreach (var item in ehb)
                                {
                                    try
                                    {
                                        if (item.codigoproduto0200 == inventario.COD_ITEM)
                                        {
                                            inventario.Descricao = item.descricaoproduto0200;
                                            inventario.NCM = item.ncmproduto0200;
                                            inventario.NCM_capitulo = Convert.ToDouble(inventario.NCM.Substring(0, 2));
                                            inventario.Cod_barra = item.codbarraproduto0200;
                                            inventario.TIPO_ITEM = item.TIPO_ITEM;
                                            break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }
                                }
                                // Unit, quantity, unit value and item value are fields 3 to 6, and
                                // the rest are fields 7 to 11 copied as text. An empty numeric
                                // field throws into the outer catch.
                                inventario.UNID = array[3];
                                inventario.QTD = Convert.ToDouble(array[4]);
                                inventario.VL_UNIT = Convert.ToDouble(array[5]);
                                inventario.VL_ITEM = Convert.ToDouble(array[6]);
                                inventario.IND_PROP = array[7];
                                inventario.COD_PART = array[8];
                                inventario.TXT_COMPL = array[9];
                                inventario.COD_CTA = array[10];
                                inventario.VL_ITEM_IR = array[11];
                                lista_Inventario.Add(inventario);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string mensagem_erro = "Mensagem do Erro: " + e.Message + ", Origem do erro: " + e.StackTrace;
                MessageBox.Show(mensagem_erro, "Falha ao carregar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        /// <summary>
        /// Rebuilds the totalizer list from the imported history. It keeps only rows marked "SELC"
        /// whose model is not "2D", and merges rows that share an access key. For example, two
        /// lines with key K and values 100 and 50 become one row with value 150. The merged row
        /// keeps the other fields of the first line with that key.
        /// </summary>
        public void dados_do_Spedfiscal_para_analise_Totalizador()
        {
            lista_Historico_de_lancamentos_sped_Totalizador.Clear();
            foreach (var item in lista_Historico_de_lancamentos_sped)
            {
                if (item.sped_para_auditar == "SELC")
                {
                    if (item.modelo_sped != "2D")
                    {
                        Boolean verificar = false;
                        foreach (var ite in lista_Historico_de_lancamentos_sped_Totalizador)
                        {
                            // Rows with an empty key never merge, so each becomes its own entry.
                            if (ite.chave == item.chave && ite.chave != "")
                            {
                                ite.valor = ite.valor + item.valor;
                                ite.baseCalculo = ite.baseCalculo + item.baseCalculo;
                                ite.valor_icms = ite.valor_icms + item.valor_icms;
                                verificar = true;
                                break;
                            }
                        }
                        if (verificar == false)
                        {
                            // A new object is added instead of the history row itself, so the sums
                            // above do not change the rows in lista_Historico_de_lancamentos_sped.
                            // Unit and quantity are not among the copied fields.
                            Historico_de_lancamentos_sped historico = new Historico_de_lancamentos_sped()
                            {
                                sped_para_auditar = item.sped_para_auditar,
                                referencia_mes = item.referencia_mes,
                                cnpj_declarante = item.cnpj_declarante,
                                empresa = item.empresa,
                                modelo_sped = item.modelo_sped,
                                numero = item.numero,
                                codigo_item = item.codigo_item,
                                descricao = item.descricao,
                                cfop = item.cfop,
                                cst = item.cst,
                                aliquota = item.aliquota,
                                valor = item.valor,
                                baseCalculo = item.baseCalculo,
                                valor_icms = item.valor_icms,
                                codigo_barra = item.codigo_barra,
                                ncm = item.ncm,
                                cest = item.cest,
                                data_entrada = item.data_entrada,
                                chave = item.chave,
                                cnpj_fornecedor = item.cnpj_fornecedor,
                                cpf_fornecedor = item.cpf_fornecedor,
                                nome_fornecedor = item.nome_fornecedor,
                                ie_fornecedor = item.ie_fornecedor,
                                ibge_fornecedor = item.ibge_fornecedor,
                                cidade = item.cidade
                            };
                            lista_Historico_de_lancamentos_sped_Totalizador.Add(historico);
                        }
                    }
                }
            }
        }
        #endregion

        #region "Acoes_click"

        /// <summary>
        /// Yes opens the file dialog eii and No opens the folder dialog eig, and either way the
        /// path goes into txt_sped. With Multiselect off, FileNames holds at most one name, so the
        /// loop adds a single path to the emptied box.
        /// </summary>
        private void Dialog_caminho_Click_caminho_sped_spedarquivo(object sender, EventArgs e)
        {
            String list_mostrar_senha_etiqueta = egs.EncryptString("frmPrincipal");
            if (MessageBox.Show("Selecione a PASTA ou ARQUIVO que contém os XMLs?", "ATENÇÃO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txt_sped.Text = "";
                eii.Multiselect = false;
                eii.Title = "Selecione um arquivo XML ou para procurar mais arquivos clique em todos os arquivos";
                eii.CheckFileExists = true;
                eii.CheckPathExists = true;
                eii.FilterIndex = 2;
                eii.RestoreDirectory = true;
                eii.ReadOnlyChecked = true;
                eii.ShowReadOnly = true;
                DialogResult d_r = eii.ShowDialog();
                if (d_r == DialogResult.OK)
                {
                    foreach (var item in eii.FileNames)
                    {
                        txt_sped.Text = txt_sped.Text + item;

                    }
                }
                // The box is masked with '*' whenever egs.EncryptString returns something other
                // than the literal it was given.
                if (list_mostrar_senha_etiqueta != "frmPrincipal")
                {
                    txt_sped.PasswordChar = '*';
                }


            }
            else
            {
                txt_sped.Text = "";
                DialogResult DLT = eig.ShowDialog();
                if (DLT == DialogResult.OK)
                {
                    txt_sped.Text = txt_sped.Text + eig.SelectedPath;
                }
                if (list_mostrar_senha_etiqueta != "frmPrincipal")
                {
                    txt_sped.PasswordChar = '*';
                }

            }
            // A canceled dialog leaves the box empty, so listar_arquivos_sped runs only after a
            // path was chosen.
            if (txt_sped.Text != "")
            {
                listar_arquivos_sped();
            }
        }
        /// <summary>
        /// Does the same as the handler above for the ehz box, using eif for a file and eio for a
        /// folder. Nothing is listed afterwards.
        /// </summary>
        private void Dialog_caminho_Click_xml_padrao_sped(object sender, EventArgs e)
        {
            String list_mostrar_senha_etiqueta = egs.EncryptString("frmPrincipal");
            if (MessageBox.Show("Selecione a PASTA ou ARQUIVO que contém os XMLs?", "ATENÇÃO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ehz.Text = "";
                eif.Multiselect = false;
                eif.Title = "Selecione um arquivo XML ou para procurar mais arquivos clique em todos os arquivos";
                eif.CheckFileExists = true;
                eif.CheckPathExists = true;
                eif.FilterIndex = 2;
                eif.RestoreDirectory = true;
                eif.ReadOnlyChecked = true;
                eif.ShowReadOnly = true;
                DialogResult d_r = eif.ShowDialog();
                if (d_r == DialogResult.OK)
                {
                    foreach (var item in eif.FileNames)
                    {
                        ehz.Text = ehz.Text + item;

                    }
                }
                if (list_mostrar_senha_etiqueta != "frmPrincipal")
                {
                    this.ehz.PasswordChar = '*';
                }


            }
            else
            {
                ehz.Text = "";
                DialogResult DLT = eio.ShowDialog();
                if (DLT == DialogResult.OK)
                {
                    ehz.Text = ehz.Text + eio.SelectedPath;
                }
                if (list_mostrar_senha_etiqueta != "frmPrincipal")
                {
                    ehz.PasswordChar = '*';
                }
            }
        }
        #endregion
    }
}
