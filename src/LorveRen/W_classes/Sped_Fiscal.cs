/*
 * Reads a pipe-delimited SPED Fiscal text file line by line and turns its records into in-memory
 * lists: participants, items with their unit-conversion copies, CIAP assets, documents, document
 * items, inventory movements built from those items, and inventory positions. ImportacaoSpedFiscal
 * is the single entry point. It dispatches each line on its record code in mapa[1] and keeps state
 * from earlier lines, such as the current document, the current item and asset codes, and the
 * running ICMS totals. Records must therefore arrive in file order, with participants and items
 * before the documents that refer to them. Results stay in the public list fields for other code
 * to read after the call, and errors surface as message boxes rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using static LorveRen.W_classes.Sped_Fiscal;


namespace LorveRen.W_classes
{
    /// <summary>
    /// Holds the lists that ImportacaoSpedFiscal fills and the nested row types they contain. An
    /// instance keeps its lists between calls, and only the participant, item and asset lists are
    /// cleared when an import starts. Document, item-line, inventory and movement rows from earlier
    /// calls therefore remain alongside new ones.
    /// </summary>
    public class Sped_Fiscal
    {
        /// <summary>
        /// Its lista_Bloco0150_F collects the participant rows of the current file, and each
        /// document-item line looks up its supplier there by participant code.
        /// </summary>
        private Acesso_dados acesso_dados = new Acesso_dados();

        /// <summary>
        /// Used here only for its ufestado call, which receives the first two characters of a
        /// participant's municipal code.
        /// </summary>
        private Monitor_de_XML monitor_xml = new Monitor_de_XML();

        /// <summary>
        /// Searched with a participant's full municipal code to fill the city name of a document
        /// item's supplier.
        /// </summary>
        private App.Resources.CodeTable cidade_ibge = new App.Resources.CodeTable();
        /// <summary>
        /// Item rows in file order. Each conversion record appends a copy of its item with the
        /// other unit and factor, so one code can appear several times. Lookups by code alone hit
        /// the first entry, which is the base-unit row.
        /// </summary>
        List<bloco0200> lista_bloco0200 = new List<bloco0200>();
        // Novo dicionário para mapear códigos para descrições
        private string[,] situacoes_documento = new string[12, 2]
        {
            { "00", "00-Documento regular" },
            { "01", "01-Escrituração extemporânea de documento regular" },
            { "02", "02-Documento cancelado" },
            { "03", "03-Escrituração extemporânea de documento cancelado" },
            { "04", "04-NFA-e emitida nos termos do ajuste SINIEF 7/05 e da Resolução 37/2008" },
            { "05", "05-Escrituração extemporânea de NFA-e emitida nos termos do Ajuste SINIEF 7/05 e da Resolução 37/2008" },
            { "06", "06-NFA-e complementar" },
            { "07", "07-Escrituração extemporânea de NFA-e complementar" },
            { "08", "08-NFA-e emitida em decorrência de denúncia espontânea" },
            { "09", "09-Escrituração extemporânea de NFA-e emitida em decorrência de denúncia espontânea" },
            { "N/I", "N/I  - Não identificado" },
            {"O0","O0 - Operacao alheia"}
        };


        /// <summary>
        /// Parses the file at caminho and tags every history, movement and inventory row with
        /// sped_para_auditar. Nothing is returned. A missing file only shows a warning box, after
        /// the three lists below have already been cleared.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho, string sped_para_auditar)
        {
            // Lets the window process its pending messages once before the long synchronous read
            // below, which holds the UI thread until the whole file is processed.
            Application.DoEvents();
     

            // These lists are cleared before the existence check, so a missing file still empties
            // participants, items and assets. The document, history, inventory and movement lists
            // keep their earlier rows.
            acesso_dados.lista_Bloco0150_F.Clear();
            lista_bloco0200.Clear();
            lista_Bens_ciap.Clear();
            if (File.Exists(caminho))
            {
                // Any exception not caught by an inner handler reaches the outer catch. That catch
                // shows one message and abandons the remaining lines, and the rows added so far
                // stay in the lists.
                try
                {

                    // Running sums over the ICMS summary records. Both are read when a movement
                    // record computes its ratio, so only summary records that come earlier in the
                    // file count toward it.
                    double TOTAL_ICMS = 0;
                    double TOTAL_ICMS_DIFAL = 0;


                    // Reads the file with the platform's default encoding. The using block closes
                    // the file even when the outer catch runs.
                    using (StreamReader leitorTexto = new StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        // Values carried from one record to the next: header data, the current
                        // document's fields, and the current item and asset codes. Each keeps
                        // Textos.Vazio() until a record sets it.
                        string linha;
                        string empresa_bloco_0 = Textos.Vazio();

                        string cnpj_bloco_0 = Textos.Vazio();
                        string modelo_bloco_0 = Textos.Vazio();

                        string codigo_bloco_0150 = Textos.Vazio();
                        string cnpj_bloco_0150 = Textos.Vazio();
                        string situacao_c100 = Textos.Vazio();
                        string serie_ate_c100 = Textos.Vazio();
                        string num_doc_bloco_c100 = Textos.Vazio();
                        string chaveDeAcesso_c100 = Textos.Vazio();
                        string data_emissao_c100 = Textos.Vazio();
                        string cfop_ate_c170 = Textos.Vazio();
                        string data_entrada_c170 = Textos.Vazio();
                        string unidade_para_tabela_de_conversao = Textos.Vazio();
                        string codigo_item_para_tabela_de_conversao_0220 = Textos.Vazio();

                        string bem_a_pesquisar_G125 = Textos.Vazio();

                        // Both start as the current time and change only when the header record or
                        // the inventory-total record parses. An inventory item read before any
                        // inventory-total record therefore gets the import time as its date.
                        DateTime data_cabecalho_sped = DateTime.Now;
                        DateTime data_atual_sped_0000 = DateTime.Now;


                        while ((linha = leitorTexto.ReadLine()) != null)

                        {
                            // Splitting on pipes turns a line shaped |R|a|b| into mapa[0] empty,
                            // mapa[1] the record code R, and field n of the layout at mapa[n]. A
                            // line without a leading pipe would shift every index by one.
                            string[] mapa = linha.Split('|');

                            // Every branch below reads at least mapa[3], and longer records are
                            // indexed further without checks. An index past the end of the array
                            // throws into the outer catch.
                            if (mapa.Length < 4) // Garantir que temos colunas suficientes
                            {
                                continue;
                            }



                            string registro = mapa[1];





                            if (registro == Textos.RegistroAbertura())
                            {
                                // A bad date or a short header is swallowed. data_cabecalho_sped
                                // then stays at the import time, and the company fields stay unset
                                // if the failure comes before them.
                                try
                                {
                                    // This date later becomes the reference month of history rows,
                                    // the year of movement rows and the starting date of every
                                    // asset read afterwards.
                                    data_cabecalho_sped = DateTime.ParseExact(mapa[4], Textos.FormatoData(), null);

                                    empresa_bloco_0 = mapa[6];
                                    cnpj_bloco_0 = mapa[7];

                                }
                                catch (Exception)
                                {

                                }
                            }



                            if (registro == Textos.RegistroParticipante())
                            {

                                if (mapa.Length >= 8)
                                {
                                    Acesso_dados.Bloco0150_F t = new Acesso_dados.Bloco0150_F();
                                    t.codigo_0150_F = mapa[2];
                                    t.razao_0150_F = mapa[3];
                                    t.cnpj_0150_F = mapa[5];
                                    // When field 5 equals Textos.Vazio(), the identifier is taken
                                    // from field 6 instead, so cnpj_0150_F holds whichever of the
                                    // two the participant has.
                                    if (t.cnpj_0150_F == Textos.Vazio())
                                    {
                                        t.cnpj_0150_F = mapa[6];
                                    }

                                    t.inscricao_0150_F = mapa[7];
                                    t.codmunicipio_0150_F = mapa[8];



                                    // Participants are kept in file order. The document-item
                                    // lookup takes the first one whose code matches.
                                    acesso_dados.lista_Bloco0150_F.Add(t);
                                }
                            }

                            if (registro == Textos.RegistroItem())
                            {
                                bloco0200 obj_0200 = new bloco0200();
                                obj_0200.codigoproduto0200 = mapa[2];
                                obj_0200.descricaoproduto0200 = mapa[3];
                                obj_0200.codbarraproduto0200 = mapa[4];
                                obj_0200.ncmproduto0200 = mapa[8];
                                obj_0200.cest0200 = mapa[13];
                                obj_0200.unidade0200 = mapa[6];
                                // The base-unit row gets factor 1, so quantities in the base unit
                                // pass unchanged into QTD_x_fator.
                                obj_0200.quantidade0220 = 1;
                                obj_0200.TIPO_ITEM = mapa[7];

                                lista_bloco0200.Add(obj_0200);

                                // Remembered so that the conversion records that follow in the
                                // file apply to this item.
                                codigo_item_para_tabela_de_conversao_0220 = mapa[2];

                            }
                            else if (registro == Textos.RegistroConversaoUnidade())
                            {

                                // Only the first row with the current item code is visited, which
                                // is the base row added above. If its unit already equals field 2,
                                // the factor is overwritten. Otherwise a copy with the new unit
                                // and factor is appended. Example: item base unit UN followed by a
                                // conversion to CX with factor 12 adds a second row (CX, 12).
                                foreach (bloco0200 linha_de_0200 in lista_bloco0200)
                                {
                                    if (linha_de_0200.codigoproduto0200 == codigo_item_para_tabela_de_conversao_0220)
                                    {
                                        if (linha_de_0200.unidade0200 == mapa[2])
                                        {
                                            linha_de_0200.quantidade0220 = Convert.ToDouble(mapa[3]);
                                            break;

                                        }

                                        // The copy carries description, barcode, NCM and CEST but
                                        // not TIPO_ITEM, so an inventory lookup that lands on a
                                        // copy gets no item type.
                                        bloco0200 obj_conversao = new bloco0200();

                                        obj_conversao.codigoproduto0200 = linha_de_0200.codigoproduto0200;
                                        obj_conversao.descricaoproduto0200 = linha_de_0200.descricaoproduto0200;
                                        obj_conversao.codbarraproduto0200 = linha_de_0200.codbarraproduto0200;
                                        obj_conversao.ncmproduto0200 = linha_de_0200.ncmproduto0200;
                                        obj_conversao.cest0200 = linha_de_0200.cest0200;
                                        obj_conversao.unidade0200 = mapa[2];
                                        obj_conversao.quantidade0220 = Convert.ToDouble(mapa[3]);
                                        lista_bloco0200.Add(obj_conversao);


                                        // Leaving right after Add is needed because the list is
                                        // being enumerated, and continuing would make the
                                        // enumerator throw on its next step.
                                        break;

                                    }
                                }


                            }
                            else if (registro == Textos.RegistroBemCiap())
                            {

                                Bens_ciap obj_bem = new Bens_ciap();
                                obj_bem.cod_bem = mapa[2];
                                obj_bem.nome_bem = mapa[4];
                                obj_bem.conta = mapa[6];
                                // Each asset starts dated with the header date. A later movement
                                // record for it applies only when its date falls in the same year
                                // and month as this one.
                                obj_bem.data = data_cabecalho_sped;

                                lista_Bens_ciap.Add(obj_bem);

                                // Remembered so that the utilization records that follow update
                                // this asset.
                                bem_a_pesquisar_G125 = mapa[2];



                            }
                            else if (registro == Textos.RegistroUtilizacaoBem())
                            {
                                // Unlike the item lookups there is no break here. Every asset with
                                // the current code, including one from an earlier asset record
                                // with the same code, receives these fields.
                                foreach (Bens_ciap obj in lista_Bens_ciap)
                                {
                                    if (obj.cod_bem == bem_a_pesquisar_G125)
                                    {
                                        obj.centro_de_custo = mapa[2];
                                        obj.funcao = mapa[3];
                                        obj.vida_ultil = mapa[4];
                                    }
                                }
                            }
                            else if (registro == Textos.RegistroContaContabil())
                            {

                                // Matches by account code in field 6 against every asset read so
                                // far, so one account record can describe several assets.
                                foreach (Bens_ciap obj in lista_Bens_ciap)
                                {
                                    if (obj.conta == mapa[6])
                                    {
                                        obj.descricao_conta = mapa[7];
                                    }
                                }

                            }
                            else if (registro == Textos.RegistroCentroCusto())
                            {
                                // Matches field 3 against the cost centre that the utilization
                                // records stored, and names every asset that uses it.
                                foreach (Bens_ciap obj in lista_Bens_ciap)
                                {
                                    if (obj.centro_de_custo == mapa[3])
                                    {
                                        obj.nome_centro_de_custo = mapa[4];
                                    }
                                }
                            }
                            else if (registro == Textos.RegistroDocumento())
                            {
                                // Stores the document's fields for the item records that follow.
                                // Each item record uses the most recent document above it in the
                                // file.
                                modelo_bloco_0 = mapa[5];
                                num_doc_bloco_c100 = mapa[8];
                                chaveDeAcesso_c100 = mapa[9];
                                cfop_ate_c170 = mapa[16];
                                data_emissao_c100 = mapa[10];
                                data_entrada_c170 = mapa[11];

                                // When the entry-date field equals Textos.Vazio(), the emission
                                // date stands in for it.
                                if (data_entrada_c170 == Textos.Vazio())
                                {
                                    data_entrada_c170 = mapa[10];
                                }

                                situacao_c100 = mapa[6];
                                codigo_bloco_0150 = mapa[4];
                                serie_ate_c100 = mapa[7];

                                unidade_para_tabela_de_conversao = Textos.MarcadorDocumento();

                                // Both default to today's date when their field equals
                                // Textos.Vazio(). A non-empty field that does not match
                                // Textos.FormatoData() throws into the outer catch.
                                DateTime dataentrada = DateTime.Now.Date;
                                DateTime dataemissao = DateTime.Now.Date;


                                chaveDeAcesso_c100 = mapa[9];



                                String emissao = mapa[10];

                                if (emissao != Textos.Vazio())
                                {
                                    dataemissao = DateTime.ParseExact(emissao, Textos.FormatoData(), null);
                                }

                                String entrada = mapa[11];

                                if (entrada != Textos.Vazio())
                                {
                                    dataentrada = DateTime.ParseExact(entrada, Textos.FormatoData(), null);
                                }

                                // One summary row is kept per document record, independent of its
                                // items.
                                notas_lancadas_do_sped_fiscal obj_notas = new W_classes.Sped_Fiscal.notas_lancadas_do_sped_fiscal();

                                obj_notas.Chave = chaveDeAcesso_c100;
                                obj_notas.Emissao = dataemissao;
                                obj_notas.Entrada = dataentrada;
                                obj_notas.Operacao_Entrada_saida = mapa[2];
                                obj_notas.numero = mapa[8];
                                obj_notas.Modelo = mapa[5];
                                obj_notas.situacao = mapa[6];
                                // The raw code is replaced by its description. Codes outside 00 to
                                // 08 become "Desconhecido".
                                obj_notas.situacao = ObterDescricaoSituacaoDocumento(obj_notas.situacao);


                                lista_notas_lancadas_do_sped_fiscal.Add(obj_notas);





                            }
                            else if (registro == Textos.RegistroItemDocumento())
                            {


                                unidade_para_tabela_de_conversao = Textos.MarcadorItemDocumento();

                                // One history row is built per document item from the stored
                                // header and document fields plus this record. It is added at the
                                // end whatever the CFOP filter decides.
                                Historico_de_lancamentos_sped obj_historico = new Historico_de_lancamentos_sped();

                                obj_historico.sped_para_auditar = sped_para_auditar;


                                obj_historico.referencia_mes = data_cabecalho_sped;

                                obj_historico.empresa = empresa_bloco_0;
                                obj_historico.modelo_sped = modelo_bloco_0;
                                obj_historico.cnpj_declarante = cnpj_bloco_0;
                                obj_historico.serie = serie_ate_c100;
                                obj_historico.numero = Convert.ToDouble(num_doc_bloco_c100);
                                obj_historico.codigo_item = mapa[3];




                                // The supplier is the first participant whose code equals the one
                                // stored from the current document. With no match, the supplier
                                // fields stay unset.
                                foreach (Acesso_dados.Bloco0150_F objDadosDe0150F in acesso_dados.lista_Bloco0150_F)
                                {
                                    if (objDadosDe0150F.codigo_0150_F == codigo_bloco_0150)
                                    {
                                        obj_historico.cnpj_fornecedor = objDadosDe0150F.cnpj_0150_F;
                                        obj_historico.nome_fornecedor = objDadosDe0150F.razao_0150_F;
                                        obj_historico.ie_fornecedor = objDadosDe0150F.inscricao_0150_F;


                                        try
                                        {
                                            // The state is looked up from the first two characters
                                            // of the municipal code and the city from the whole
                                            // code. If the code is too short or a lookup throws,
                                            // the catch leaves unset whatever had not been
                                            // assigned yet.
                                            obj_historico.ibge_fornecedor = monitor_xml.ufestado(objDadosDe0150F.codmunicipio_0150_F.Substring(0, 2));
                                            var municipio = cidade_ibge.Find(objDadosDe0150F.codmunicipio_0150_F);

                                            obj_historico.cidade = municipio.Value.Name;

                                        }
                                        catch (Exception)
                                        {


                                        }

                                        break;
                                    }
                                }


                                try
                                {
                                    // When the stored entry date does not parse, data_entrada
                                    // keeps the default DateTime value.
                                    obj_historico.data_entrada = DateTime.ParseExact(data_entrada_c170, Textos.FormatoData(), null);

                                }
                                catch (Exception)
                                {


                                }

                                obj_historico.chave = chaveDeAcesso_c100;



                                // Quantity stays 0 when field 5 does not parse.
                                obj_historico.quantidade = 0;
                                obj_historico.unidade = mapa[6];

                                try
                                {
                                    obj_historico.quantidade = Convert.ToDouble(mapa[5]);

                                }
                                catch (Exception)
                                {


                                }




                                // Looks up the product by code only, so the first row, the
                                // base-unit row, supplies the description and other product data.
                                foreach (bloco0200 objDadosDe0200 in lista_bloco0200)
                                {
                                    if (objDadosDe0200.codigoproduto0200 == mapa[3])
                                    {

                                        obj_historico.descricao = objDadosDe0200.descricaoproduto0200;
                                        obj_historico.ncm = objDadosDe0200.ncmproduto0200;
                                        obj_historico.cest = objDadosDe0200.cest0200;
                                        obj_historico.codigo_barra = objDadosDe0200.codbarraproduto0200;

                                        break;
                                    }
                                }




                                obj_historico.cst = mapa[10];
                                obj_historico.cfop = mapa[11];

                                obj_historico.valor = 0;
                                if (mapa[7] != Textos.Vazio())
                                {
                                    obj_historico.valor = Convert.ToDouble(mapa[7]);
                                }


                                obj_historico.desconto = 0;
                                if (mapa[8] != Textos.Vazio())
                                {
                                    obj_historico.desconto = Convert.ToDouble(mapa[8]);
                                }

                                obj_historico.baseCalculo = 0;
                                if (mapa[13] != Textos.Vazio())
                                {
                                    obj_historico.baseCalculo = Convert.ToDouble(mapa[13]);
                                }

                                obj_historico.valor_icms = 0;
                                if (mapa[15] != Textos.Vazio())
                                {
                                    obj_historico.valor_icms = Convert.ToDouble(mapa[15]);
                                }

                                // The rate is kept as the raw text of field 14.
                                obj_historico.aliquota = mapa[14];



                                // Movement rows are built only when the item's CFOP differs from
                                // every value in the Textos.CfopExcluido checks. Excluded items
                                // still reach the history list.
                                if (obj_historico.cfop != Textos.CfopExcluido01()
                                     && obj_historico.cfop != Textos.CfopExcluido02()
                                     && obj_historico.cfop != Textos.CfopExcluido03()
                                     && obj_historico.cfop != Textos.CfopExcluido04()
                                      && obj_historico.cfop != Textos.CfopExcluido05()
                                     && obj_historico.cfop != Textos.CfopExcluido06()
                                     && obj_historico.cfop != Textos.CfopExcluido07()
                                     && obj_historico.cfop != Textos.CfopExcluido08()

                                     && obj_historico.cfop != Textos.CfopExcluido09()
                                     && obj_historico.cfop != Textos.CfopExcluido10()

                                     && obj_historico.cfop != Textos.CfopExcluido11()
                                     && obj_historico.cfop != Textos.CfopExcluido12()

                                      && obj_historico.cfop != Textos.CfopExcluido13()
                                     && obj_historico.cfop != Textos.CfopExcluido14()



                                     && obj_historico.cfop != Textos.CfopExcluido15()
                                     && obj_historico.cfop != Textos.CfopExcluido16()
                                     && obj_historico.cfop != Textos.CfopExcluido05()

                                     && obj_historico.cfop != Textos.CfopExcluido17()

                                     && obj_historico.cfop != Textos.CfopExcluido18()




                                  )
                                {


                                    // Looks for the item row whose code and unit both match this
                                    // line, which selects the conversion copy when the line uses a
                                    // converted unit. If no row matches, no movement row is made.
                                    foreach (bloco0200 obj_0200 in lista_bloco0200)
                                    {

                                        // An error while building a row shows one message box and
                                        // drops that row. The loop and the import then carry on.
                                        try
                                        {
                                            if (obj_0200.codigoproduto0200 == mapa[3] && obj_0200.unidade0200 == mapa[6])
                                            {

                                                String chave = Textos.Vazio();



                                                if (chave == Textos.Vazio())
                                                {
                                                    Inventario_movimento_mercadorias objinventario = new Inventario_movimento_mercadorias();
                                                    objinventario.sped_para_auditar = sped_para_auditar;
                                                    // The stored entry date is parsed without a
                                                    // fallback, so a date that does not parse ends up in
                                                    // the catch below.
                                                    objinventario.data = DateTime.ParseExact(data_entrada_c170, Textos.FormatoData(), null);
                                                    string referencia = data_cabecalho_sped.ToString(Textos.FormatoAno());
                                                    objinventario.ano = referencia;

                                                    // The code is cleaned with
                                                    // Textos.PadraoLimpezaCodigo() and then tested
                                                    // against Textos.PadraoCodigoNumerico(). Codes that
                                                    // fail the test are stored as 0, so different
                                                    // non-numeric codes share COD_ITEM 0.
                                                    String codSemVirgula = System.Text.RegularExpressions.Regex.Replace(mapa[3], Textos.PadraoLimpezaCodigo(), Textos.Vazio());


                                                    bool resultado = System.Text.RegularExpressions.Regex.IsMatch(codSemVirgula, Textos.PadraoCodigoNumerico());


                                                    if (resultado)
                                                    {

                                                        objinventario.COD_ITEM = Convert.ToDouble(codSemVirgula.Replace(',', '.'));
                                                    }
                                                    else
                                                    {
                                                        objinventario.COD_ITEM = 0;
                                                    }

                                                    objinventario.Descricao = obj_0200.descricaoproduto0200;
                                                    objinventario.Cod_barra = obj_0200.codbarraproduto0200;
                                                    objinventario.NCM = obj_0200.ncmproduto0200;
                                                    objinventario.NCM_capitulo = 0;
                                                    // The chapter comes from the first two characters of
                                                    // the NCM. It stays 0 when the NCM has two
                                                    // characters or fewer, or when those characters do
                                                    // not parse.
                                                    if (objinventario.NCM.Length > 2)
                                                    {

                                                        try
                                                        {
                                                            objinventario.NCM_capitulo = Convert.ToDouble(objinventario.NCM.Substring(0, 2));
                                                        }
                                                        catch (Exception)
                                                        {


                                                        }
                                                    }








                                                    objinventario.UNID = obj_0200.unidade0200;
                                                    objinventario.QTD = 0;
                                                    objinventario.QTD_0220 = 0;

                                                    // If either parse fails, the values assigned so far
                                                    // are kept. A failure on the line quantity leaves
                                                    // both at 0.
                                                    try
                                                    {
                                                        objinventario.QTD = Convert.ToDouble(mapa[5]);
                                                        objinventario.QTD_0220 = Convert.ToDouble(obj_0200.quantidade0220);


                                                    }
                                                    catch (Exception)
                                                    {


                                                    }

                                                    // Quantity in base units, for example a line of 3 in
                                                    // unit CX whose factor is 12 gives 36.
                                                    objinventario.QTD_x_fator = objinventario.QTD * objinventario.QTD_0220;
                                                    objinventario.Preco_C170 = Convert.ToDouble(mapa[7]);
                                                    // Line value per base unit, rounded to two decimals
                                                    // with Math.Round's default round-half-to-even.
                                                    // Field 7 of 720 over QTD_x_fator 36 gives 20. Field
                                                    // 7 has no empty check here, so an empty value
                                                    // throws into the catch below.
                                                    objinventario.Preco_por_item = Math.Round(objinventario.Preco_C170 / objinventario.QTD_x_fator, 2);
                                                    objinventario.documento = obj_historico.numero;
                                                    objinventario.cpf_fornecedor = obj_historico.cnpj_fornecedor;
                                                    objinventario.nome_fornecedor = obj_historico.nome_fornecedor;
                                                    objinventario.CFOP = obj_historico.cfop;

                                                    objinventario.chave = obj_historico.chave;

                                                    // ICMS per base unit, for example valor_icms 72 over
                                                    // QTD_x_fator 36 gives 2.
                                                    objinventario.credito_icms = Math.Round(obj_historico.valor_icms / objinventario.QTD_x_fator, 2);



                                                    lista_Inventario_movimento_mercadorias.Add(objinventario);
                                                }

                                                // Stops at the first row matching code and unit, so
                                                // one item line yields at most one movement row.
                                                break;
                                            }


                                        }
                                        catch (Exception ef)
                                        {
                                            string avisoDeErro = Textos.AvisoErroInicio() + ef.Message + Textos.AvisoErroDetalhe() + ef.StackTrace;
                                            MessageBox.Show(avisoDeErro, Textos.TituloErro(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }

                                }

  



                                // Added for every item line that got this far, including lines
                                // whose CFOP was excluded above.
                                lista_Historico_de_lancamentos_sped.Add(obj_historico);
                            }
                            else if (registro == Textos.RegistroResumoIcms())
                            {

                                // When field 5 is not empty and the CFOP in field 3 starts with
                                // one of the three Textos.PrefixoCfop values, field 5 adds to
                                // TOTAL_ICMS. In that case an empty CFOP makes Substring(0, 1)
                                // throw into the outer catch.
                                if (mapa[5] != Textos.Vazio() && (mapa[3].Substring(0, 1) == Textos.PrefixoCfop01() || mapa[3].Substring(0, 1) == Textos.PrefixoCfop02() ||
                                    mapa[3].Substring(0, 1) == Textos.PrefixoCfop03()))
                                {
                                    TOTAL_ICMS += Convert.ToDouble(mapa[5]);
                                }


                                if (mapa[6] != Textos.Vazio() && (mapa[3].Substring(0, 1) == Textos.PrefixoCfop01() || mapa[3].Substring(0, 1) == Textos.PrefixoCfop02() ||
                                    mapa[3].Substring(0, 1) == Textos.PrefixoCfop03()))
                                {
                                    // The same prefix test adds field 6 to TOTAL_ICMS_DIFAL when
                                    // field 6 is not empty.
                                    TOTAL_ICMS_DIFAL += Convert.ToDouble(mapa[6]);
                                }

                                // The empty check on field 5 guards every CFOP comparison below.
                                if (mapa[5] != Textos.Vazio() && (mapa[3] == Textos.CfopDifal01() ||
                                       mapa[3] == Textos.CfopDifal02() ||
                                       mapa[3] == Textos.CfopDifal03() ||
                                       mapa[3] == Textos.CfopDifal04() ||
                                       mapa[3] == Textos.CfopDifal05() ||
                                       mapa[3] == Textos.CfopDifal06() ||
                                        mapa[3] == Textos.CfopDifal07() ||
                                       mapa[3] == Textos.CfopDifal08() ||
                                       mapa[3] == Textos.CfopDifal09() ||
                                       mapa[3] == Textos.CfopDifal10() ||

                                        mapa[3] == Textos.CfopDifal11())

                                        )
                                {
                                    // For the CFOPs in the Textos.CfopDifal checks, field 5 also
                                    // adds to TOTAL_ICMS_DIFAL. A CFOP that passes both tests
                                    // therefore contributes its field 6 and its field 5.
                                    TOTAL_ICMS_DIFAL += Convert.ToDouble(mapa[5]);
                                }






                            }
                            else if (registro == Textos.RegistroApuracaoCiap())

                            {

                                // Applies to every asset read so far, not only the current one. A
                                // later record of this kind overwrites these values, and assets
                                // read after it keep index 0 until another such record comes.
                                foreach (Bens_ciap obj in lista_Bens_ciap)
                                {
                                    obj.total_das_saidas_tributas_G110 = mapa[6];
                                    obj.total_das_saidas_G110 = mapa[7];
                                    obj.indice_de_participacao_G110 = Convert.ToDouble(mapa[8]);

                                }

                            }
                            else if (registro == Textos.RegistroMovimentacaoBem())
                            {


                                double TOTAL_ICMS_PERC_CALCULADO = 0;


                                // Ratio of the two running totals at the moment this record is
                                // read, for example 300 over 1200 gives 0.25. Division of doubles
                                // by zero gives infinity or NaN rather than an exception.
                                TOTAL_ICMS_PERC_CALCULADO = TOTAL_ICMS_DIFAL / TOTAL_ICMS;


                                foreach (Bens_ciap obj in lista_Bens_ciap)
                                {
                                    // The first G125 whose cod_bem matches and whose data falls in
                                    // the same month as the date in field 3 is updated, then the
                                    // loop stops. Bens_ciap.data starts as the 0000 period date set
                                    // in the G130 branch, so a G125 dated on any day of that
                                    // header month is applied.
                                    if (obj.cod_bem == mapa[2] && obj.data.Year == DateTime.ParseExact(mapa[3], Textos.FormatoData(), null).Year && obj.data.Month == DateTime.ParseExact(mapa[3], Textos.FormatoData(), null).Month)
                                    {
                                        // The asset's date is replaced by the movement date, which
                                        // stays in the same month. A second movement for the same
                                        // asset in that month therefore matches this asset again.
                                        obj.data = DateTime.ParseExact(mapa[3], Textos.FormatoData(), null);
                                        obj.tipo = mapa[4];

                                        // Each ICMS amount defaults to 0 when its field equals
                                        // Textos.Vazio().
                                        obj.icms_proprio = 0;
                                        if (mapa[5] != Textos.Vazio())
                                        {
                                            obj.icms_proprio = Convert.ToDouble(mapa[5]);
                                        }

                                        obj.icms_st = 0;
                                        if (mapa[6] != Textos.Vazio())
                                        {
                                            obj.icms_st = Convert.ToDouble(mapa[6]);
                                        }

                                        obj.icms_frete = 0;
                                        if (mapa[7] != Textos.Vazio())
                                        {
                                            obj.icms_frete = Convert.ToDouble(mapa[7]);
                                        }

                                        obj.icms_diferencia_aliquota = 0;
                                        if (mapa[8] != Textos.Vazio())
                                        {
                                            obj.icms_diferencia_aliquota = Convert.ToDouble(mapa[8]);
                                        }

                                        obj.parcela = 0;
                                        if (mapa[9] != Textos.Vazio())
                                        {
                                            obj.parcela = Convert.ToDouble(mapa[9]);
                                        }

                                        obj.valor_parcela_bruta = 0;
                                        if (mapa[10] != Textos.Vazio())
                                        {
                                            obj.valor_parcela_bruta = Convert.ToDouble(mapa[10]);
                                        }

                                        obj.valor_parcela_proporcional = 0;
                                        // Uses the index stored by the latest RegistroApuracaoCiap
                                        // record applied to this asset. Field 10 of 100 with index
                                        // 0.4 gives 40.
                                        if (mapa[10] != Textos.Vazio())
                                        {
                                            obj.valor_parcela_proporcional = obj.valor_parcela_bruta * obj.indice_de_participacao_G110;
                                        }

                                        // Novos Cálculos

                                        obj.valor_parcela_bruta_calculada = 0;

                                        if (mapa[10] != Textos.Vazio())
                                        {
                                            // Recomputes the instalment from the four ICMS amounts
                                            // instead of reading field 10. For example 960 + 0 + 0
                                            // + 0 over 48 gives 20. It still runs only when field
                                            // 10 is not empty, like the steps around it.
                                            obj.valor_parcela_bruta_calculada = (obj.icms_proprio + obj.icms_st + obj.icms_frete + obj.icms_diferencia_aliquota) / 48;
                                        }

                                        obj.valor_parcela_proporcional_calculada = 0;

                                        if (mapa[10] != Textos.Vazio())
                                        {
                                            // Scales the computed instalment by the file's own
                                            // ratio, for example 20 times 0.25 gives 5.
                                            obj.valor_parcela_proporcional_calculada = obj.valor_parcela_bruta_calculada * TOTAL_ICMS_PERC_CALCULADO;
                                        }


                                        // The ratio is stored so the computed index can be
                                        // compared with indice_de_participacao_G110 read from the
                                        // file.
                                        obj.indice_de_participacao_no_arquivo_calculado = TOTAL_ICMS_PERC_CALCULADO;

                                        break;
                                    }
                                }



                            }
                            else if (registro == Textos.RegistroInventarioTotal())
                            {
                                // Becomes the date of every inventory item record that follows,
                                // until the next record of this kind.
                                data_atual_sped_0000 = DateTime.ParseExact(mapa[2], Textos.FormatoData(), null);


                            }
                            else if (registro == Textos.RegistroInventarioItem())
                            {



                                Inventario objInventario = new Inventario();
                                objInventario.sped_para_auditar = sped_para_auditar;

                                objInventario.data = data_atual_sped_0000;
                                objInventario.COD_ITEM = mapa[2];

                                foreach (bloco0200 obj_0200 in lista_bloco0200)
                                {
                                    try
                                    {
                                        // COD_ITEM is compared as text. An NCM shorter than two
                                        // characters makes Substring throw after Descricao and NCM
                                        // are set. Cod_barra and TIPO_ITEM then stay unset, and
                                        // the search goes on through later rows.
                                        if (obj_0200.codigoproduto0200 == objInventario.COD_ITEM)
                                        {

                                            objInventario.Descricao = obj_0200.descricaoproduto0200;
                                            objInventario.NCM = obj_0200.ncmproduto0200;

                                            objInventario.NCM_capitulo = Convert.ToDouble(objInventario.NCM.Substring(0, 2));
                                            objInventario.Cod_barra = obj_0200.codbarraproduto0200;
                                            objInventario.TIPO_ITEM = obj_0200.TIPO_ITEM;

                                            break;
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }




                                objInventario.UNID = mapa[3];



                                // These three are parsed without empty checks. An empty or
                                // non-numeric value throws into the outer catch and ends the
                                // import.
                                objInventario.QTD = Convert.ToDouble(mapa[4]);
                                objInventario.VL_UNIT = Convert.ToDouble(mapa[5]);
                                objInventario.VL_ITEM = Convert.ToDouble(mapa[6]);
                                objInventario.IND_PROP = mapa[7];
                                objInventario.COD_PART = mapa[8];
                                objInventario.TXT_COMPL = mapa[9];
                                objInventario.COD_CTA = mapa[10];
                                // Kept as raw text, unlike the other amounts of the record.
                                objInventario.VL_ITEM_IR = mapa[11];


                                lista_Inventario.Add(objInventario);
                            }




                        }

                    }



                }
                catch (Exception ex)
                {
                    // The message combines the exception text and its stack trace between the
                    // Textos fragments.
                    string avisoDeErro = Textos.AvisoErroInicio() + ex.Message + Textos.AvisoErroDetalhe() + ex.StackTrace;
                    MessageBox.Show(avisoDeErro, Textos.TituloErro(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {

                // The warning embeds the path that was not found between two Textos fragments.
                MessageBox.Show(Textos.AvisoArquivoInicio() + caminho + Textos.AvisoArquivoFim(),   Textos.TituloAviso(), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }


        // Nova lista para totalizar a tabela Historico_de_lancamentos_sped
        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped_Totalizador = new List<Historico_de_lancamentos_sped>();



        /// <summary>
        /// Maps a document status code to its label. Codes 00 to 08 are known, and any other code,
        /// including N/I, returns "Desconhecido". The dictionary is rebuilt on each call.
        /// </summary>
        public string ObterDescricaoSituacaoDocumento(string codigo)
        {
            var dicionarioSituacoes = new Dictionary<string, string>
    {
        { "00", "00 - Documento regular" },
        { "01", "01 - Extemporaneo Documento regular" },
        { "02", "02 - Documento cancelado" },
        { "03", "03 - Extemporaneo Documento cancelado" },
        { "04", "04 - NFA-e emitida nos termos do ajuste SINIEF 7/05 e da Resolução 37/2008" },
        { "05", "05 - NFA-e extemporânea emitida nos termos do ajuste SINIEF 7/05 e da Resolução 37/2008" },
        { "06", "06 - NFA-e complementar" },
        { "07", "07 - NFA-e extemporãnea complementar" },
        { "08", "08 - NFA-e emitida para denúncia percial" }

    };

            // Obtém a descrição correspondente ao código passado
            string descricao;
            // TryGetValue leaves descricao unset on a miss, so the fallback label is chosen there.
            // A null codigo makes TryGetValue throw ArgumentNullException.
            return dicionarioSituacoes.TryGetValue(codigo, out descricao) ? descricao : "Desconhecido";
        }





        /// <summary>
        /// One item row, or a copy of an item under a converted unit with that unit's factor.
        /// </summary>
        public class bloco0200
        {
            public string codigoproduto0200 { get; set; }
            public string descricaoproduto0200 { get; set; }
            public string codbarraproduto0200 { get; set; }
            public string ncmproduto0200 { get; set; }
            public string cest0200 { get; set; }
            public string unidade0200 { get; set; }
            /// <summary>
            /// Number of base units per unit0200: 1 for the base row, and the conversion factor for
            /// copies. Multiplied into QTD_x_fator of movement rows.
            /// </summary>
            public double quantidade0220 { get; set; }
            public string TIPO_ITEM { get; set; }




        }
        /// <summary>
        /// Assets of the current file, cleared at the start of each import and updated in place by
        /// the records that follow each asset.
        /// </summary>
        public List<Bens_ciap> lista_Bens_ciap = new List<Bens_ciap>();

        /// <summary>
        /// One asset, combining its own record, the utilization, account and cost-centre records,
        /// the last apportionment record and one matching movement record per month.
        /// </summary>
        public class Bens_ciap
        {
            public DateTime data { get; set; }
            public string cod_bem { get; set; }
            public string nome_bem { get; set; }
            public string tipo { get; set; }
            /// <summary>
            /// The four ICMS amounts of the matching movement record. Each is 0 when its field was
            /// empty, and their sum feeds the computed instalment.
            /// </summary>
            public double icms_proprio { get; set; }
            public double icms_st { get; set; }
            public double icms_frete { get; set; }
            public double icms_diferencia_aliquota { get; set; }
            public double parcela { get; set; }
            /// <summary>
            /// Instalment value as read from the file, and that value times
            /// indice_de_participacao_G110.
            /// </summary>
            public double valor_parcela_bruta { get; set; }
            public double valor_parcela_proporcional { get; set; }


            #region Cálculos

            /// <summary>
            /// Instalment recomputed from the four ICMS amounts divided by 48, and that value times
            /// the file ratio stored in indice_de_participacao_no_arquivo_calculado.
            /// </summary>
            public double valor_parcela_bruta_calculada { get; set; }
            public double valor_parcela_proporcional_calculada { get; set; }

            #endregion




            public string conta { get; set; }
            public string descricao_conta { get; set; }
            public string centro_de_custo { get; set; }
            public string nome_centro_de_custo { get; set; }
            public string funcao { get; set; }
            public string vida_ultil { get; set; }
            /// <summary>
            /// Both totals are kept as the raw text of their fields, while the index next to them
            /// is parsed to a number.
            /// </summary>
            public string total_das_saidas_G110 { get; set; }
            public string total_das_saidas_tributas_G110 { get; set; }
            public double indice_de_participacao_G110 { get; set; }

            /// <summary>
            /// TOTAL_ICMS_DIFAL over TOTAL_ICMS at the time the matching movement record was read.
            /// </summary>
            public double indice_de_participacao_no_arquivo_calculado { get; set; }


        }

        /// <summary>
        /// Inventory positions, one per inventory item record. They are not cleared between
        /// imports, and sped_para_auditar tells the files apart.
        /// </summary>
        public List<Inventario> lista_Inventario = new List<Inventario>();




        /// <summary>
        /// One inventory position. Its date comes from the preceding inventory-total record, and
        /// its product data comes from the first item row with the same code.
        /// </summary>
        public class Inventario
        {
            public string sped_para_auditar { get; set; }

            public DateTime data { get; set; }
            public DateTime data_ultima_entrada { get; set; }

            //    codigo de item  
            public string COD_ITEM { get; set; }

            public string Descricao { get; set; }
            public string Cod_barra { get; set; }
            public string NCM { get; set; }
            public double NCM_capitulo { get; set; }
            public string UNID { get; set; }

            public double QTD { get; set; }

            public double VL_UNIT { get; set; }


            public double VL_ITEM { get; set; }
            public string IND_PROP { get; set; }
            public string COD_PART { get; set; }
            public string TXT_COMPL { get; set; }
            public string COD_CTA { get; set; }
            public string VL_ITEM_IR { get; set; }

            public double quantidade_de_dias_no_estoque { get; set; }
            public double estoque_anterior { get; set; }
            public double saldo_estoque { get; set; }


            public string TIPO_ITEM { get; set; }


        }



        /// <summary>
        /// Movement rows built from document items whose CFOP passed the filter. They are not
        /// cleared between imports.
        /// </summary>
        public List<Inventario_movimento_mercadorias> lista_Inventario_movimento_mercadorias = new List<Inventario_movimento_mercadorias>();

        /// <summary>
        /// One document item expressed in base units, with its unit price and ICMS per base unit
        /// derived from QTD_x_fator.
        /// </summary>
        public class Inventario_movimento_mercadorias
        {
            public string sped_para_auditar { get; set; }

            //   data da entrada
            public DateTime data { get; set; }
            /// <summary>
            /// Year of the header date, formatted with Textos.FormatoAno().
            /// </summary>
            public string ano { get; set; }
            /// <summary>
            /// Numeric form of the cleaned item code, or 0 when the code is not numeric.
            /// </summary>
            public double COD_ITEM { get; set; }
            public string Descricao { get; set; }
            public string Cod_barra { get; set; }
            public string NCM { get; set; }
            public double NCM_capitulo { get; set; }
            public string UNID { get; set; }
            public double QTD { get; set; }


            /// <summary>
            /// Factor of the matching item row: 1 for the base unit, or the conversion factor.
            /// </summary>
            public double QTD_0220 { get; set; }

            public double QTD_x_fator { get; set; }




            public double VL_UNIT { get; set; }


            public double VL_ITEM { get; set; }


            /// <summary>
            /// Line value as read from field 7 of the item record. Preco_por_item is this value
            /// divided by QTD_x_fator.
            /// </summary>
            public double Preco_C170 { get; set; }

            public double Preco_por_item { get; set; }
            /// <summary>
            /// Document number copied from the history row, so it holds the numeric parse of the
            /// stored document number.
            /// </summary>
            public double documento { get; set; }
            public string cpf_fornecedor { get; set; }
            public string nome_fornecedor { get; set; }
            public string CFOP { get; set; }
            public double MediaDevalor { get; set; }

            public string chave { get; set; }

            public double credito_icms { get; set; }
            public double credito_pis { get; set; }
            public double credito_cofins { get; set; }



        }



        public List<Inventario_movimento_mercadorias_media_diferente> lista_Inventario_movimento_mercadorias_media_diferente = new List<Inventario_movimento_mercadorias_media_diferente>();



        public class Inventario_movimento_mercadorias_media_diferente
        {

            public double codigo_produto { get; set; }



        }

        /// <summary>
        /// Every document item read, including those excluded from movements. Not cleared between
        /// imports.
        /// </summary>
        public List<Historico_de_lancamentos_sped> lista_Historico_de_lancamentos_sped = new List<Historico_de_lancamentos_sped>();



        /// <summary>
        /// One document item joined with its header, document, supplier and product data.
        /// </summary>
        public class Historico_de_lancamentos_sped
        {
            


            public string sped_para_auditar { get; set; }


            /// <summary>
            /// Header date of the file, used as the reference month.
            /// </summary>
            public DateTime referencia_mes { get; set; }




            public double codigo_declarante { get; set; }
            public string cnpj_declarante { get; set; }
            public string nome_declarante { get; set; }
            public string empresa { get; set; }
            public string modelo_sped { get; set; }
            public string serie { get; set; }
            /// <summary>
            /// Document number parsed to a number from the stored document fields.
            /// </summary>
            public double numero { get; set; }
            public string codigo_item { get; set; }
            public string descricao { get; set; }
            public double quantidade { get; set; }
            public string unidade { get; set; }
            public string cfop { get; set; }
            public string cst { get; set; }
            public string aliquota { get; set; }
            public double valor { get; set; }
            public double desconto { get; set; }
            public double baseCalculo { get; set; }
            public double valor_icms { get; set; }
            public string codigo_barra { get; set; }
            public string ncm { get; set; }
            public string cest { get; set; }
            /// <summary>
            /// Entry date of the document, which falls back to the emission date when empty. Holds
            /// the default DateTime value when parsing failed.
            /// </summary>
            public DateTime data_entrada { get; set; }
            public string chave { get; set; }

            //dados da tabela 0150 FORNECEDOR
            public string cnpj_fornecedor { get; set; }
            public string cpf_fornecedor { get; set; }
            public string nome_fornecedor { get; set; }
            public string ie_fornecedor { get; set; }
            /// <summary>
            /// Holds the result of ufestado for the first two characters of the municipal code.
            /// </summary>
            public string ibge_fornecedor { get; set; }
            public string cidade { get; set; }



        }




        /// <summary>
        /// One row per document record in every imported file. Not cleared between imports.
        /// </summary>
        public List<notas_lancadas_do_sped_fiscal> lista_notas_lancadas_do_sped_fiscal = new List<notas_lancadas_do_sped_fiscal>();




        /// <summary>
        /// Summary of one document, with both dates parsed or defaulted to the import day.
        /// </summary>
        public class notas_lancadas_do_sped_fiscal
        {


            public DateTime Emissao { get; set; }
            public DateTime Entrada { get; set; }
            public string Chave { get; set; }
            public string Modelo { get; set; }
            public string numero { get; set; }
            /// <summary>
            /// Raw value of field 2 of the document record.
            /// </summary>
            public string Operacao_Entrada_saida { get; set; }
            /// <summary>
            /// Holds the label from ObterDescricaoSituacaoDocumento, not the raw code.
            /// </summary>
            public string situacao { get; set; }






        }




    }
}
