/*
 * Reads a pipe-delimited SPED fiscal text file line by line and fills form-level lists:
 * participants (0150), products and their unit conversions (0200/0220), fixed assets with CIAP
 * credit data (G125/G130/G110/G126 plus the 0021/0022 account and cost-centre names), documents
 * (C100), document items (C170) with derived inventory-movement rows, and inventory items
 * (H005/H010). Records are handled in file order, and several depend on state left by earlier
 * ones: the last 0200 code drives each 0220, the last G125 drives each G130, the last C100 fills
 * each C170, and E110 totals build up before each G126 divides them. A second method folds the
 * item history into one row per access key, and two click handlers let the user pick a file or a
 * folder path. Most failures are shown in message boxes or swallowed rather than thrown to the
 * caller.
 */
using LorveRen.Properties;
using LorveRen.recursos;
using LorveRen.W_classes;
using static LorveRen.W_classes.Sped_Fiscal;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using Application = System.Windows.Forms.Application;
using StringTable = global::Resources.StringTable;
using Newtonsoft.Json;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        #region SPED
        /// <summary>
        /// Clears the participant, product and document lists before reading. lista_Bens_ciap,
        /// lista_Historico_de_lancamentos_sped, lista_Inventario_movimento_mercadorias and
        /// lista_Inventario are only appended to here, so rows from earlier calls stay unless they
        /// are cleared elsewhere. sped_para_auditar is stamped on every C170 history row, every
        /// movement row and every H010 row. The totalizer below keeps only rows where it equals
        /// "SPED".
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho, string sped_para_auditar)
        {
            // The whole file is parsed on the calling thread. Pumping pending window messages
            // first lets the form repaint before the long read starts.
            Application.DoEvents();
            // Lookups in later records search these lists, so stale entries from a previous file
            // would match codes in the new one.
            dataAccess.lista_Bloco0150_F.Clear();
            productBlocks.Clear();
            lista_sped_fiscal.Clear();
            #region SPED-Analise
            // When the path does not exist, nothing is read and the message at the else branch is
            // shown instead.
            if (File.Exists(caminho))
            {
                // A single try covers the whole read. Any exception not caught closer in, such as
                // a short record indexed past its end or a malformed number or date, stops the
                // import at that line. The lists keep whatever was added before it, and one
                // message box is shown.
                try
                {
                    // These accumulators are filled by E110 records and divided at each G126. A
                    // G126 only sees the E110 totals read before it. Because both start at zero, a
                    // G126 with no prior entry total divides by zero, which with doubles gives NaN
                    // or Infinity rather than an exception.
                    double Contar_valor_total_de_entrada = 0;
                    double Contar_valor_total_de_saida = 0;
                    // The reader decodes with the runtime's default encoding rather than one named
                    // in the file.
                    using (StreamReader sr = new StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        // These locals carry state across records. ultimo_cod_bem comes from the
                        // last G125, codigo_produto from the last 0200, and the participant,
                        // dates, model, number, series and key come from the last C100. Each later
                        // child record reads whatever the most recent parent left.
                        string ultimo_cod_bem = ""
                              , cod_participante = ""
                              , empresa = ""
                              , cnpj_empresa = ""
                              , data_documento = ""
                              , valor_mercadorias = ""
                              , modelo_sped = ""
                              , numero_nota = ""
                              , serie = ""
                              , codigo_produto = ""
                              , chave_nfe = "";
                        string linha;
                        // Dates default to now until the "0000" and "H005" records set them.
                        // Records read before those see the current date.
                        DateTime referencia = DateTime.Now;
                        DateTime data_inventario = DateTime.Now;

                        while ((linha = sr.ReadLine()) != null)
                        {

                            // SPED lines begin and end with a pipe, so tokens[0] is empty and
                            // tokens[1] is the record type. For example, "|E110|A|B|" splits into
                            // "", "E110", "A", "B" and "", which is five tokens.
                            string[] tokens = linha.Split(new char[] { '|' });
                            // Lines with fewer than four tokens are skipped. Inside the branches,
                            // only 0150 checks the length again, and records index as far as
                            // tokens[16]. A record with fewer fields than a branch reads throws,
                            // and the outer catch ends the import.
                            if (tokens.Length >= 4)
                            {
                                #region Registro empresa
                                string registro = tokens[1];
                                // The 0000 header supplies the reference date (field 4), company
                                // name (field 6) and company CNPJ (field 7). These stamp every
                                // later G125 asset and C170 row.
                                if (registro == "0000")
                                {
                                    try
                                    {
                                        // The date is eight digits, day first. If it fails to
                                        // parse, empresa and cnpj_empresa are not assigned either,
                                        // because the throw happens before them. Reading continues
                                        // with the previous values.
                                        referencia = DateTime.ParseExact(tokens[4], "ddMMyyyy", null);
                                        empresa = tokens[6];
                                        cnpj_empresa = tokens[7];
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("Erro ao estar convertendo data do acesso_os", "Atenção");
                                    }
                                }
                                #endregion
                                #region Fornecedor
                                // Participant record: code (2), name (3), CNPJ (5), CPF (6), state
                                // registration (7) and municipality code (8).
                                if (registro == "0150")
                                {
                                    if (tokens.Length >= 8)
                                    {

                                        Acesso_dados.Bloco0150_F bloco0150 = new Acesso_dados.Bloco0150_F();
                                        bloco0150.codigo_0150_F = tokens[2];
                                        bloco0150.razao_0150_F = tokens[3];
                                        bloco0150.cnpj_0150_F = tokens[5];
                                        // A participant with no CNPJ falls back to the CPF field,
                                        // so cnpj_0150_F holds whichever identifier is present.
                                        if (bloco0150.cnpj_0150_F == "")
                                        {
                                            bloco0150.cnpj_0150_F = tokens[6];
                                        }
                                        bloco0150.inscricao_0150_F = tokens[7];
                                        bloco0150.codmunicipio_0150_F = tokens[8];
                                        // Entries are kept in file order. The C170 lookup below
                                        // takes the first entry whose code equals the current C100
                                        // participant.
                                        dataAccess.lista_Bloco0150_F.Add(bloco0150);
                                    }
                                }
                                #endregion
                                #region Produto
                                // Product record: code (2), description (3), barcode (4),
                                // inventory unit (6), item type (7), NCM (8) and CEST (13).
                                if (registro == "0200")
                                {
                                    bloco0200 b200 = new bloco0200();
                                    // The digits-only form is still checked, but the raw code is
                                    // stored either way, so the 0220, C170 and H010 lines, which
                                    // quote the raw code, find it. For example, "AB-123" is stored
                                    // as "AB-123".
                                    string codigo_so_digitos = System.Text.RegularExpressions.Regex.Replace(tokens[2], "[^0-9]", "");
                                    if (System.Text.RegularExpressions.Regex.IsMatch(codigo_so_digitos, "^[0-9]+$"))
                                    {
                                        b200.codigoproduto0200 = tokens[2];
                                    }
                                    else
                                    {
                                        b200.codigoproduto0200 = tokens[2];
                                    }

                                    // Field 13 is read unconditionally, so a 0200 line with fewer
                                    // fields throws and ends the import.
                                    b200.descricaoproduto0200 = tokens[3];
                                    b200.codbarraproduto0200 = tokens[4];
                                    b200.ncmproduto0200 = tokens[8];
                                    b200.cest0200 = tokens[13];
                                    b200.unidade0200 = tokens[6];
                                    // A factor of 1 marks the product's own inventory unit. A C170
                                    // item in that unit therefore gets QTD_x_fator equal to its
                                    // plain quantity.
                                    b200.quantidade0220 = 1;
                                    b200.TIPO_ITEM = tokens[7];


                                    productBlocks.Add(b200);
                                    // Remembered so that the 0220 conversion records that follow
                                    // this 0200 attach to it.
                                    codigo_produto = tokens[2];
                                }

                                // A conversion record gives an alternative unit (field 2) and its
                                // factor (field 3) for the last 0200 product. The search stops at
                                // the first entry with that code. If that entry's unit equals the
                                // conversion unit, its factor is overwritten; otherwise a copy
                                // carrying the new unit and factor is appended. For example,
                                // product A1 in UN followed by 0220 CX with factor 12 adds
                                // A1/CX/12, and a later C170 of 2 CX then yields 24 base units.
                                if (registro == "0220")
                                {
                                    foreach (bloco0200 b200 in productBlocks)
                                    {
                                        if (b200.codigoproduto0200 == codigo_produto)
                                        {
                                            if (b200.unidade0200 == tokens[2])
                                            {
                                                b200.quantidade0220 = Convert.ToDouble(tokens[3]);
                                                break;
                                            }
                                            else
                                            {
                                                // The copy carries description, barcode, NCM and
                                                // CEST but not TIPO_ITEM. H010 lookups take the
                                                // first entry for a code, which is the original 0200
                                                // entry.
                                                bloco0200 b200n = new bloco0200();
                                                b200n.codigoproduto0200 = b200.codigoproduto0200;
                                                b200n.descricaoproduto0200 = b200.descricaoproduto0200;
                                                b200n.codbarraproduto0200 = b200.codbarraproduto0200;
                                                b200n.ncmproduto0200 = b200.ncmproduto0200;
                                                b200n.cest0200 = b200.cest0200;
                                                b200n.unidade0200 = tokens[2];
                                                b200n.quantidade0220 = Convert.ToDouble(tokens[3]);

                                                productBlocks.Add(b200n);
                                                // Breaking right after the Add ends the foreach
                                                // before the enumerator's next step, which would
                                                // throw because the list changed during enumeration.
                                                break;
                                            }
                                        }
                                    }
                                }
                                #endregion
                                #region Cadastro de Bem do ativo imobilizado
                                // Asset record: code (2), name (4) and account (6). Its date is
                                // the current 0000 reference date, not a field of this line. The
                                // G126 match below compares against that stamped date.
                                if (registro == "G125")
                                {
                                    Bens_ciap bem = new Bens_ciap();
                                    bem.cod_bem = tokens[2];
                                    bem.nome_bem = tokens[4];
                                    bem.conta = tokens[6];
                                    bem.data = referencia;
                                    lista_Bens_ciap.Add(bem);
                                    // Each following G130 updates the assets that carry this code.
                                    ultimo_cod_bem = tokens[2];
                                }
                                #endregion
                                #region Alteração do Bem pertencente ao ativo imobilizado
                                // There is no break here, so every asset with the last G125 code
                                // receives the cost centre, function and useful-life text,
                                // duplicates included.
                                if (registro == "G130")
                                {
                                    foreach (Bens_ciap bem in lista_Bens_ciap)
                                    {
                                        if (bem.cod_bem == ultimo_cod_bem)
                                        {
                                            bem.centro_de_custo = tokens[2];
                                            bem.funcao = tokens[3];
                                            bem.vida_ultil = tokens[4];
                                        }
                                    }
                                }
                                #endregion
                                #region Plano de conta
                                // The account description reaches only the assets already read,
                                // and every asset whose account equals field 6 is updated. An
                                // asset whose G125 appears after this line keeps no description.
                                if (registro == "0021")
                                {
                                    foreach (Bens_ciap bem in lista_Bens_ciap)
                                    {
                                        if (bem.conta == tokens[6])
                                        {
                                            bem.descricao_conta = tokens[7];
                                        }
                                    }
                                }
                                #endregion
                                #region Centro de custo
                                // Works the same way for cost centres: field 3 is matched against
                                // the centre set by G130, and field 4 becomes the name. Only
                                // assets read earlier are affected.
                                if (registro == "0022")
                                {
                                    foreach (Bens_ciap bem in lista_Bens_ciap)
                                    {
                                        if (bem.centro_de_custo == tokens[3])
                                        {
                                            bem.nome_centro_de_custo = tokens[4];
                                        }
                                    }
                                }
                                #endregion
                                #region Referencia de NFe
                                // Document header. Its values are held in the shared locals for
                                // the C170 items that follow. Fields used: operation (2),
                                // participant (4), model (5), status (6), series (7), number (8),
                                // key (9), issue date (10), entry/exit date (11) and merchandise
                                // value (16).
                                if (registro == "C100")
                                {
                                    modelo_sped = tokens[5];
                                    numero_nota = tokens[8];
                                    valor_mercadorias = tokens[16];
                                    data_documento = tokens[11];
                                    // data_documento prefers the entry/exit date and falls back to
                                    // the issue date when the former is blank. It becomes the date
                                    // of every C170 history and movement row of this document.
                                    if (data_documento == "")
                                    {
                                        data_documento = tokens[10];
                                    }
                                    cod_participante = tokens[4];
                                    serie = tokens[7];

                                    // Blank dates leave today's date in the stored note. A
                                    // non-blank date that fails ParseExact throws and ends the
                                    // whole import.
                                    DateTime data_emissao = DateTime.Now.Date;
                                    DateTime data_entrada_saida = DateTime.Now.Date;

                                    chave_nfe = tokens[9];
                                    string emi = tokens[10];
                                    if (emi != "")
                                    {
                                        data_emissao = DateTime.ParseExact(emi, "ddMMyyyy", null);
                                    }
                                    string ent = tokens[11];
                                    if (ent != "")
                                    {
                                        data_entrada_saida = DateTime.ParseExact(ent, "ddMMyyyy", null);
                                    }
                                    notas_lancadas_do_sped_fiscal n = new notas_lancadas_do_sped_fiscal();
                                    n.Chave = chave_nfe;
                                    n.Emissao = data_emissao;
                                    n.Entrada = data_entrada_saida;
                                    n.Operacao_Entrada_saida = tokens[2];
                                    n.numero = tokens[8];
                                    n.Modelo = tokens[5];
                                    n.situacao = tokens[6];
                                    // The numeric status code is kept only long enough to be
                                    // replaced by the text ObterDescricaoSituacaoDocumento returns
                                    // for it.
                                    n.situacao = ObterDescricaoSituacaoDocumento(n.situacao);
                                    lista_sped_fiscal.Add(n);


                                }
                                #endregion
                                #region Historico de lançamento
                                // Item record. It builds one history row from this line plus the
                                // latest 0000 and C100 state. Fields used: item code (3), quantity
                                // (5), unit (6), value (7), discount (8), CST (10), CFOP (11), tax
                                // base (13), rate (14) and ICMS (15).
                                if (registro == "C170")
                                {
                                    Historico_de_lancamentos_sped HLS = new Historico_de_lancamentos_sped();
                                    HLS.sped_para_auditar = sped_para_auditar;
                                    HLS.referencia_mes = referencia;
                                    HLS.empresa = empresa;
                                    HLS.modelo_sped = modelo_sped;
                                    HLS.cnpj_declarante = cnpj_empresa;
                                    HLS.serie = serie;
                                    // The C100 number is converted without a blank guard. An empty
                                    // number, or a C170 read before any C100, throws and ends the
                                    // import.
                                    HLS.numero = Convert.ToDouble(numero_nota);
                                    HLS.codigo_item = tokens[3];
                                    
                                    // The participant's identity comes from the first 0150 entry
                                    // whose code equals the C100 participant. When none matches,
                                    // the supplier fields stay unset.
                                    foreach (Acesso_dados.Bloco0150_F bloco0150 in dataAccess.lista_Bloco0150_F)
                                    {
                                        if (bloco0150.codigo_0150_F == cod_participante)
                                        {
                                            HLS.cnpj_fornecedor = bloco0150.cnpj_0150_F;
                                            HLS.nome_fornecedor = bloco0150.razao_0150_F;
                                            HLS.ie_fornecedor = bloco0150.inscricao_0150_F;
                                            try
                                            {   
                                                // The first two digits of the municipality code are
                                                // passed to xmlMonitor.ufestado, and the full code
                                                // goes to cityLookup.Find. Any exception from either
                                                // lookup is swallowed. Because the catch sits inside
                                                // the loop, the break still runs. If the state
                                                // lookup succeeds and the city lookup fails,
                                                // ibge_fornecedor is set while cidade is not.
                                                HLS.ibge_fornecedor = xmlMonitor.ufestado( bloco0150.codmunicipio_0150_F.Substring(0, 2) );//cUF
                                                var mun = cityLookup.Find
                                                     (bloco0150.codmunicipio_0150_F);
                                                HLS.cidade =  mun.Value.Name;//emit_xMun
                                            }
                                            catch (Exception)
                                            {
                                            }
                                            break;
                                        }
                                    }
                                    // If the C100 date cannot be parsed, data_entrada keeps its
                                    // default value and the row is still added.
                                    try
                                    {
                                        HLS.data_entrada = DateTime.ParseExact(data_documento, "ddMMyyyy", null);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    HLS.chave = chave_nfe;


                                    HLS.unidade = tokens[6];
                                    HLS.quantidade = Convert.ToDouble(tokens[5]);
                                    // Description, NCM, CEST and barcode come from the first
                                    // product entry with this item code, whatever its unit.
                                    foreach (bloco0200 b200 in productBlocks)
                                    {
                                        if (b200.codigoproduto0200 == tokens[3])
                                        {
                                            HLS.descricao = b200.descricaoproduto0200;
                                            HLS.ncm = b200.ncmproduto0200;
                                            HLS.cest = b200.cest0200;
                                            HLS.codigo_barra = b200.codbarraproduto0200;
                                            break;
                                        }
                                    }





                                    HLS.cst = tokens[10];
                                    HLS.cfop = tokens[11];
                                    HLS.valor = 0;
                                    // Blank value, discount, base and ICMS fields become 0 instead
                                    // of throwing. The quantity above has no such guard, so a
                                    // blank quantity ends the import.
                                    if (tokens[7] != "")
                                    {
                                        HLS.valor = Convert.ToDouble(tokens[7]);
                                    }

                                    HLS.desconto = 0;
                                    if (tokens[8] != "")
                                    {
                                        HLS.desconto = Convert.ToDouble(tokens[8]);
                                    }
                                    HLS.baseCalculo = 0;
                                    if (tokens[13] != "")
                                    {
                                        HLS.baseCalculo = Convert.ToDouble(tokens[13]);
                                    }

                                    HLS.valor_icms = 0;
                                    if (tokens[15] != "")
                                    {
                                        HLS.valor_icms = Convert.ToDouble(tokens[15]);
                                    }

                                    // The rate is stored as the raw field text, not as a number.
                                    HLS.aliquota = tokens[14];
                                    //ajuste para o Inventario
                                    if (HLS.cfop != StringTable.StringAt13211() && HLS.cfop != StringTable.StringAt13212() && HLS.cfop != StringTable.StringAt13213() && HLS.cfop != StringTable.StringAt13214()
                                        && HLS.cfop != StringTable.CachedString675() && HLS.cfop != StringTable.CachedString679() && HLS.cfop != StringTable.StringAt13215() && HLS.cfop != StringTable.StringAt13216()
                                        && HLS.cfop != StringTable.StringAt13217() && HLS.cfop != StringTable.StringAt13218() && HLS.cfop != StringTable.StringAt13219() && HLS.cfop != StringTable.StringAt13220()
                                        && HLS.cfop != StringTable.StringAt13221() && HLS.cfop != StringTable.CachedString792() && HLS.cfop != StringTable.CachedString675() && HLS.cfop != StringTable.CachedString681()
                                        && HLS.cfop != StringTable.CachedString685() && HLS.cfop != StringTable.StringAt13222() && HLS.cfop != StringTable.StringAt13223())
                                    {
                                        // Only items whose CFOP is outside the StringTable list
                                        // above get a movement row. For those, the entry matching
                                        // both the item code and the C170 unit is sought, so the
                                        // 0220 factor for that unit applies. When no entry has
                                        // that unit, no movement row is made.
                                        foreach (bloco0200 b200 in productBlocks)
                                        {
                                            try
                                            {
                                                if (b200.codigoproduto0200 == tokens[3] && b200.unidade0200 == tokens[6])
                                                {
                                                    string v = "";
                                                    if (v == "")
                                                    {
                                                        Inventario_movimento_mercadorias im = new Inventario_movimento_mercadorias();
                                                        im.sped_para_auditar = sped_para_auditar;
                                                        // A failed date parse here, like any exception in
                                                        // this block, is caught by the inner catch below. A
                                                        // message is shown, the break is skipped and the
                                                        // scan moves on to the remaining products, while the
                                                        // history row is still added.
                                                        im.data = DateTime.ParseExact(data_documento, "ddMMyyyy", null);
                                                        im.ano = referencia.ToString("yyyy");

                                                        // Non-digits are stripped before COD_ITEM is
                                                        // converted to a number, so "AB-123" becomes 123. A
                                                        // code with no digits leaves an empty string, which
                                                        // fails the one-or-more-digits pattern and gives 0.
                                                        string codigo_so_digitos = System.Text.RegularExpressions.Regex.Replace(tokens[3], "[^0-9]", "");
                                                        if (System.Text.RegularExpressions.Regex.IsMatch(codigo_so_digitos, "^[0-9]+$"))
                                                        {
                                                            im.COD_ITEM = Convert.ToDouble( codigo_so_digitos.Replace(',', '.'));
                                                        }
                                                        else
                                                        {
                                                            im.COD_ITEM = 0;
                                                        }

                                                        im.Descricao = b200.descricaoproduto0200;
                                                        im.Cod_barra = b200.codbarraproduto0200;
                                                        im.NCM = b200.ncmproduto0200;
                                                        im.NCM_capitulo = 0;
                                                        // The NCM chapter is the first two digits, so
                                                        // "12345678" gives 12. An NCM of two characters or
                                                        // fewer leaves 0, and a non-numeric prefix is
                                                        // swallowed with 0 kept.
                                                        if (im.NCM.Length > 2)
                                                        {
                                                            try
                                                            {
                                                                im.NCM_capitulo = Convert.ToDouble(im.NCM.Substring(0, 2));
                                                            }
                                                            catch (Exception )
                                                            {

                                                            }
                                                        }
                                                        im.UNID = b200.unidade0200;
                                                        im.QTD = Convert.ToDouble(tokens[5]);
                                                        im.QTD_0220 = b200.quantidade0220;
                                                        // This converts the purchased quantity into base
                                                        // inventory units. For example, 2 CX with a 0220
                                                        // factor of 12 gives 24.
                                                        im.QTD_x_fator = im.QTD * im.QTD_0220;
                                                        im.Preco_C170 = Convert.ToDouble(tokens[7]);
                                                        // Unit price per base unit, rounded to two places.
                                                        // For example, 300 over 24 base units gives 12.5. A
                                                        // zero factor or quantity makes the division yield
                                                        // Infinity or NaN.
                                                        im.Preco_por_item = Math.Round(im.Preco_C170 / im.QTD_x_fator, 2);

                                                        // These fields are copied from HLS, so they depend
                                                        // on the participant lookup and parsing above having
                                                        // run first.
                                                        im.documento = HLS.numero;
                                                        im.cpf_fornecedor = HLS.cnpj_fornecedor;
                                                        im.nome_fornecedor = HLS.nome_fornecedor;
                                                        im.CFOP = HLS.cfop;

                                                        im.chave = HLS.chave;

                                                        lista_Inventario_movimento_mercadorias.Add(im);


                                                    }
                                                    break;
                                                }
                                            }
                                            catch (Exception erro)
                                            {
                                                // This catch is per product entry. The import
                                                // continues, and one message can appear for every
                                                // matching entry that fails.
                                                string mensagem = "sped_de_analises" + " - " + erro.Message + " - Data: " + erro.StackTrace;
                                                MessageBoxIcon icone = MessageBoxIcon.Hand;
                                                MessageBoxButtons botoes = MessageBoxButtons.OK;
                                                MessageBox.Show(mensagem, "Atenção", botoes, icone);
                                            }
                                        }
                                    }
                                    
                                    // The history row is added whether or not its CFOP produced a
                                    // movement row.
                                    lista_Historico_de_lancamentos_sped.Add(HLS);
                                }
                                #endregion
                                #region Totalizador de lançamento
                                // Field 3 is tested by its first character and by exact values.
                                // When it starts with 1, 5 or 3, field 5 adds to the entry total
                                // and field 6 to the exit total, each only when non-blank. When it
                                // equals one of the listed StringTable values, field 5 also adds
                                // to the exit total. An empty field 3 makes Substring throw and
                                // ends the import.
                                if (registro == "E110")
                                {
                                    if ((tokens[5] != "") && ((tokens[3].Substring(0, 1) == "1") || (tokens[3].Substring(0, 1) == "5") || (tokens[3].Substring(0, 1) == "3")))
                                    {
                                        Contar_valor_total_de_entrada += Convert.ToDouble(tokens[5]);
                                    }

                                    if ((tokens[6] != "") && ((tokens[3].Substring(0, 1) == "1") || (tokens[3].Substring(0, 1) == "5") || (tokens[3].Substring(0, 1) == "3")))
                                    {
                                        Contar_valor_total_de_saida += Convert.ToDouble(tokens[6]);
                                    }

                                    if ((tokens[5] != "") && ((tokens[3] == StringTable.CachedString726()) || (tokens[3] == StringTable.CachedString723()) || (tokens[3] == StringTable.CachedString725()) || (tokens[3] == StringTable.CachedString728())
                                        || (tokens[3] == StringTable.CachedString729()) || (tokens[3] == StringTable.CachedString763()) || (tokens[3] == StringTable.CachedString765()) || (tokens[3] == StringTable.CachedString766())
                                        || (tokens[3] == StringTable.StringAt13229()) || (tokens[3] == StringTable.StringAt13230()) || (tokens[3] == StringTable.StringAt13231())))
                                    {
                                        Contar_valor_total_de_saida += Convert.ToDouble(tokens[5]);
                                    }
                                }
                                #endregion
                                #region CIAP
                                // Every asset read so far receives the same taxed-exits total,
                                // total exits and participation index. Assets from a later G125 do
                                // not. A blank or non-numeric index field throws and ends the
                                // import.
                                if (registro == "G110")
                                {
                                    foreach (Bens_ciap bem in lista_Bens_ciap)
                                    {
                                        bem.total_das_saidas_tributas_G110 = tokens[6];
                                        bem.total_das_saidas_G110 = tokens[7];
                                        bem.indice_de_participacao_G110 = Convert.ToDouble(tokens[8]);
                                    }
                                }
                                #endregion
                                #region CIAP APARENTE
                                // The index is computed from the E110 totals read so far, exit
                                // over entry. For example, 800 out of 1000 gives 0.8. It is
                                // recomputed at each G126.
                                if (registro == "G126")
                                {
                                    //Calcula o indice localmente de acordo com as obrigações
                                    double indice_calculado = Contar_valor_total_de_saida / Contar_valor_total_de_entrada;
                                    foreach (Bens_ciap bem in lista_Bens_ciap)
                                    {

                                        // The first asset matching both the code (field 2) and the
                                        // date parsed from field 3 is updated. Its stored date is
                                        // the 0000 reference date from the time its G125 was read,
                                        // so only an asset registered under that same reference
                                        // date matches. A malformed date throws and ends the
                                        // import.
                                        if (bem.cod_bem == tokens[2] && bem.data == DateTime.ParseExact(tokens[3], "ddMMyyyy", null))
                                        {
                                            bem.data = DateTime.ParseExact(tokens[3], "ddMMyyyy", null);
                                            bem.tipo = tokens[4];
                                            bem.icms_proprio = 0;
                                            if (tokens[5] != "")
                                            {
                                                bem.icms_proprio = Convert.ToDouble(tokens[5]);
                                            }
                                            bem.icms_st = 0;
                                            if (tokens[6] != "")
                                            {
                                                bem.icms_st = Convert.ToDouble(tokens[6]);
                                            }
                                            bem.icms_frete = 0;
                                            if (tokens[7] != "")
                                            {
                                                bem.icms_frete = Convert.ToDouble(tokens[7]);
                                            }
                                            bem.icms_diferencia_aliquota = 0;
                                            if (tokens[8] != "")
                                            {
                                                bem.icms_diferencia_aliquota = Convert.ToDouble(tokens[8]);
                                            }
                                            // Blank installment fields give 0. The amounts in
                                            // fields 5 to 8 feed the recomputed installment below.
                                            bem.parcela = 0;
                                            if (tokens[9] != "")
                                            {
                                                bem.parcela = Convert.ToDouble(tokens[9]);
                                            }
                                            bem.valor_parcela_bruta = 0;
                                            if (tokens[10] != "")
                                            {
                                                bem.valor_parcela_bruta = Convert.ToDouble(tokens[10]);
                                            }
                                            bem.valor_parcela_proporcional = 0;
                                            if (tokens[10] != "")
                                            {
                                                // The proportional installment as filed is the gross
                                                // installment from field 10 times the G110 index.
                                                // This lets the filed figures be set beside the
                                                // recomputed ones.
                                                bem.valor_parcela_proporcional = bem.valor_parcela_bruta * bem.indice_de_participacao_G110;
                                            }
                                            bem.valor_parcela_bruta_calculada = 0;
                                            if (tokens[10] != "")
                                            {
                                                // The recomputed gross installment is one
                                                // forty-eighth of the four ICMS amounts combined.
                                                // For example, amounts totalling 4800 give 100. With
                                                // an index of 0.8 the recomputed proportional value
                                                // is then 80.
                                                bem.valor_parcela_bruta_calculada = (bem.icms_proprio + bem.icms_st + bem.icms_frete + bem.icms_diferencia_aliquota) / 48;
                                            }
                                            bem.valor_parcela_proporcional_calculada = 0;
                                            if (tokens[10] != "")
                                            {
                                                bem.valor_parcela_proporcional_calculada = bem.valor_parcela_bruta_calculada * indice_calculado;
                                            }
                                            // The locally computed index is stored even when field
                                            // 10 is blank, so each matched asset shows which ratio
                                            // was used.
                                            bem.indice_de_participacao_no_arquivo_calculado = indice_calculado;
                                            break;
                                        }
                                    }
                                }
                                #endregion

                                #region inventario
                                // The H005 record carries the inventory date; each following H010
                                // item is stamped with it.
                                if (registro == "H005")
                                {
                                    // A malformed date throws and ends the whole import.
                                    data_inventario = DateTime.ParseExact(tokens[2], "ddMMyyyy", null);
                                }
                                // Inventory item: code (2), unit (3), quantity (4), unit value
                                // (5), item value (6), ownership indicator (7), participant (8),
                                // complement (9), account (10) and income-tax value (11). It is
                                // dated with the last H005 date, or with the current date if no
                                // H005 came first.
                                if (registro == "H010")
                                {
                                    // Adiciona as informações na lista
                                    Inventario x = new Inventario();
                                    x.sped_para_auditar = sped_para_auditar;
                                    x.data = data_inventario;
                                    x.COD_ITEM = tokens[2];
                                    // Product details come from the first entry with the item
                                    // code. If the NCM is shorter than two characters, Substring
                                    // throws after Descricao and NCM are already set. The empty
                                    // catch then skips the break, so barcode and TIPO_ITEM stay
                                    // unset and the scan continues.
                                    foreach (bloco0200 b200 in productBlocks)
                                    {
                                        try
                                        {
                                            if (b200.codigoproduto0200 == x.COD_ITEM)
                                            {
                                                x.Descricao = b200.descricaoproduto0200;
                                                x.NCM = b200.ncmproduto0200;
                                                x.NCM_capitulo = Convert.ToDouble(x.NCM.Substring(0,2));
                                                x.Cod_barra = b200.codbarraproduto0200;
                                                x.TIPO_ITEM = b200.TIPO_ITEM;
                                                break;
                                            }
                                        }
                                        catch (Exception )
                                        {

                                        }
                                    }
                                    x.UNID = tokens[3];
                                    // The numeric fields have no blank guard. An empty quantity or
                                    // value throws and ends the import, and items after it are not
                                    // read.
                                    x.QTD = Convert.ToDouble(tokens[4]);
                                    x.VL_UNIT = Convert.ToDouble(tokens[5]);
                                    x.VL_ITEM = Convert.ToDouble(tokens[6]);
                                    x.IND_PROP = tokens[7];
                                    x.COD_PART = tokens[8];
                                    x.TXT_COMPL = tokens[9];
                                    x.COD_CTA = tokens[10];
                                    x.VL_ITEM_IR = tokens[11];

                                    lista_Inventario.Add(x);
                                }
                                #endregion
                            }

                        }
                    }
                }


                catch (Exception erro)
                {
                    // Shows the message and stack trace of whatever stopped the read. The lists
                    // keep the rows added before the failing line, and nothing is rethrown.
                    string mensagem = "sped_de_analises" + " - " + erro.Message + " - Data: " + erro.StackTrace;
                    MessageBoxIcon icone = MessageBoxIcon.Hand;
                    MessageBoxButtons botoes = MessageBoxButtons.OK;
                    MessageBox.Show(mensagem, "Atenção", botoes, icone);
                }
            }
            else
            {
                // Reached only when the path does not exist at call time. No list is filled beyond
                // the clearing at the top.
                MessageBox.Show("O arquivo sped " + caminho + " foi apagado, inexistente ou copiado de alguem", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            #endregion
        }
        /// <summary>
        /// Rebuilds the totalizer list from history rows marked "SPED" whose modelo_sped is not the
        /// text "C100". Rows sharing a non-empty key are merged into one entry: value, tax base and
        /// ICMS are summed, while every other field keeps the first row's value. For example, two
        /// items of one key worth 100 and 50 become one row worth 150. Rows with an empty key are
        /// never merged, so each becomes its own entry. Run it after ImportacaoSpedFiscal, since it
        /// only reads that list.
        /// </summary>
        public void dados_do_Spedfiscal_para_analise_Totalizador()
        {
            lista_Historico_de_lancamentos_sped_Totalizador.Clear();

            foreach (Historico_de_lancamentos_sped x in lista_Historico_de_lancamentos_sped)
            {
                if (x.sped_para_auditar == "SPED")
                {
                    if (x.modelo_sped != "C100")
                    {
                        bool nota_existente = false;
                        // A linear search of the rows built so far. The cost therefore grows with
                        // the number of distinct keys times the number of history rows.
                        foreach (Historico_de_lancamentos_sped y in lista_Historico_de_lancamentos_sped_Totalizador)
                        {
                            if (y.chave == x.chave && y.chave != "")
                            {
                                y.valor += x.valor;
                                y.baseCalculo += x.baseCalculo;
                                y.valor_icms += x.valor_icms;
                                nota_existente = true;
                                break;
                            }
                        }
                        if (!nota_existente)
                        {
                            // A new object is built rather than reusing x, so the sums added to it
                            // later do not change the history rows. Quantity, unit, discount and
                            // date-of-reference fields other than those listed are not carried
                            // over.
                            Historico_de_lancamentos_sped HLS = new Historico_de_lancamentos_sped
                            {
                                sped_para_auditar = x.sped_para_auditar,
                                referencia_mes = x.referencia_mes,
                                cnpj_declarante = x.cnpj_declarante,
                                empresa = x.empresa,
                                modelo_sped = x.modelo_sped,
                                numero = x.numero,
                                codigo_item = x.codigo_item,
                                descricao = x.descricao,
                                cfop = x.cfop,
                                cst = x.cst,
                                aliquota = x.aliquota,
                                valor = x.valor,
                                baseCalculo = x.baseCalculo,
                                valor_icms = x.valor_icms,
                                codigo_barra = x.codigo_barra,
                                ncm = x.ncm,
                                cest = x.cest,
                                data_entrada = x.data_entrada,
                                chave = x.chave,
                                cnpj_fornecedor = x.cnpj_fornecedor,
                                cpf_fornecedor = x.cpf_fornecedor,
                                nome_fornecedor = x.nome_fornecedor,
                                ie_fornecedor = x.ie_fornecedor,
                                ibge_fornecedor = x.ibge_fornecedor,
                                cidade = x.cidade
                            };
                            lista_Historico_de_lancamentos_sped_Totalizador.Add(HLS);
                        }
                    }
                }
            }
        }
        
        #endregion
        #region Eventos
        /// <summary>
        /// Asks whether to pick a file (Yes) or a folder (No) and writes the chosen path into
        /// txt_sped. The box is cleared first, so a cancelled dialog leaves it empty and the
        /// listing at the end is skipped.
        /// </summary>
        private void OnSpedBrowseClick(object sender, EventArgs e)
        {
            // The encrypted form of the StringTable value is compared with the plain value after
            // each choice. When the two differ, the path box is masked with asterisks.
            string senha = dataAccess.EncryptString(StringTable.GetString63());
            if (MessageBox.Show(Mensagens.Msg_Selecionar_pasta_ou_arquivo, Mensagens.Titulo_msg_Alerta, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.txt_sped.Text = "";
                importFileDialog.Multiselect = false;
                importFileDialog.Title = Mensagens.Msg_Selecione_o_arquivo;
                importFileDialog.CheckFileExists = true;
                importFileDialog.CheckPathExists = true;
                // FilterIndex is 1-based, so this selects the second filter of the dialog's Filter
                // list.
                importFileDialog.FilterIndex = 2;
                importFileDialog.RestoreDirectory = true;
                // These settings only show the dialog's read-only checkbox, already checked. They
                // do not affect how the file is read later.
                importFileDialog.ReadOnlyChecked = true;
                importFileDialog.ShowReadOnly = true;
                DialogResult dr = this.importFileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // With Multiselect off, FileNames holds at most one path, so the concatenation
                    // yields a single path.
                    foreach (String pacote in importFileDialog.FileNames)
                    {
                        this.txt_sped.Text += pacote;
                    }
                }
                if (senha != StringTable.GetString63())
                {
                    this.txt_sped.PasswordChar = '*';
                }
            }
            else
            {
                this.txt_sped.Text = "";
                // In folder mode the selected directory path is stored as-is, and
                // listar_arquivos_sped works from that path.
                DialogResult dr = this.outputFolderDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    this.txt_sped.Text += outputFolderDialog.SelectedPath;
                }
                if (senha != StringTable.GetString63())
                {
                    this.txt_sped.PasswordChar = '*';
                }
            }
            // Only a non-empty path triggers listar_arquivos_sped, so cancelling either dialog
            // does not list anything.
            if (this.txt_sped.Text != "")
            {
                listar_arquivos_sped();
            }
        }
        /// <summary>
        /// Does the same choice of file or folder for the audit path box, using its own dialogs and
        /// the same masking rule. Unlike the SPED handler, it calls no listing method after a path
        /// is chosen.
        /// </summary>
        private void OnAuditBrowseClick(object sender, EventArgs e)
        {
            string senha = dataAccess.EncryptString(StringTable.GetString63());
            if (MessageBox.Show(Mensagens.Msg_Selecionar_pasta_ou_arquivo, Mensagens.Titulo_msg_Alerta, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.auditPathBox.Text = "";
                auditFileDialog.Multiselect = false;
                auditFileDialog.Title = Mensagens.Msg_Selecione_o_arquivo;
                auditFileDialog.CheckFileExists = true;
                auditFileDialog.CheckPathExists = true;
                auditFileDialog.FilterIndex = 2;
                auditFileDialog.RestoreDirectory = true;
                auditFileDialog.ReadOnlyChecked = true;
                auditFileDialog.ShowReadOnly = true;
                DialogResult dr = this.auditFileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    foreach (String pacote in auditFileDialog.FileNames)
                    {
                        this.auditPathBox.Text += pacote;
                    }
                }
                if (senha != StringTable.GetString63())
                {
                    this.auditPathBox.PasswordChar = '*';
                }
            }
            else
            {
                this.auditPathBox.Text = "";
                DialogResult dr = this.auditFolderDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    this.auditPathBox.Text += auditFolderDialog.SelectedPath;
                }
                if (senha != StringTable.GetString63())
                {
                    this.auditPathBox.PasswordChar = '*';
                }
            }
        }
        #endregion
    }
}
