/*
 * Reads pipe-delimited SPED text files, plus XML invoices and a tax payment spreadsheet, into
 * in-memory lists on the form and its acesso_dados object. Leitura_dos_arquivos drives the run: it
 * clears earlier results, reads every SPED file twice (first ImportacaoSpedFiscal, then
 * ImportacaoSpedContribuicao), reads XML invoices, stores the collected entries, then audits and
 * produces reports. ImportacaoSpedFiscal fills this.lista_registro_0220 with unit conversion
 * factors keyed by product code and reference date. ImportacaoSpedContribuicao later looks those
 * factors up to scale item quantities. listar_arquivos_sped and lerSped only catalogue each file's
 * header dates, CNPJ and path.
 */
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {
        /// <summary>
        /// Runs the whole survey for the path in txt_speds_atual, which may be a folder searched
        /// recursively or a single file. caminho_arquivo_reprocessar is only passed through to
        /// ReprocessarOarquivo. auditar_lancamentos decides whether AuditarLançamento runs before
        /// the reports.
        /// </summary>
        public void Leitura_dos_arquivos(string caminho_arquivo_reprocessar, bool auditar_lancamentos)
        {
            // Results from an earlier run are cleared so a reprocess does not count entries twice.
            // The conversion list this.lista_registro_0220 is not cleared here, so it keeps any entries it already
            // holds.
            this.acesso_dados.lista_Historico_de_lancamentos_sped.Clear();
            this.acesso_dados.lista_RelatorioST.Clear();
            this.acesso_dados.lista_estoque_movimento_saida.Clear();
            this.acesso_dados.lista_Movimento_XML.Clear();
            this.lista_Xmlfaltante.Clear();
            // If the text box holds neither an existing folder nor an existing file, both SPED
            // passes read nothing, but the XML, insert and report steps still run.
            string caminho_speds = this.txt_speds_atual.Text;
            if (Directory.Exists(caminho_speds))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(caminho_speds);
                // Both passes build this file list with the same pattern from coi.cpt.CF(), so
                // they should see the same set of files.
                FileInfo[] files = directoryInfo.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                FileInfo[] array = files;
                for (int i = 0; i < array.Length; i++)
                {
                    FileInfo fileInfo = array[i];
                    this.ImportacaoSpedFiscal(fileInfo.FullName);
                }
            }
            else if (File.Exists(caminho_speds))
            {
                this.ImportacaoSpedFiscal(caminho_speds);
            }

            // This second pass over the same files must come after the fiscal pass.
            // ImportacaoSpedContribuicao takes unit conversion factors from this.lista_registro_0220, and only
            // ImportacaoSpedFiscal fills that list. Swapping the passes would leave every factor
            // at 1.0.
            if (Directory.Exists(caminho_speds))
            {
                DirectoryInfo directoryInfo2 = new DirectoryInfo(caminho_speds);
                FileInfo[] files2 = directoryInfo2.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                FileInfo[] array2 = files2;
                for (int i = 0; i < array2.Length; i++)
                {
                    FileInfo fileInfo2 = array2[i];
                    // Every entry from this pass is tagged with the value of coi.cpt.aN() through
                    // the sped_para_auditar parameter.
                    this.ImportacaoSpedContribuicao(fileInfo2.FullName, coi.cpt.aN());
                }
            }
            else if (File.Exists(caminho_speds))
            {
                this.ImportacaoSpedContribuicao(caminho_speds, coi.cpt.aN());
            }

            // XML invoices are read only when this path is an existing folder; a path to a single
            // file is skipped.
            string caminho_xmls = this.txt_xmls_recebimentos.Text;
            if (Directory.Exists(caminho_xmls))
            {
                this.LerArquivosXmlNFeModelo55(caminho_xmls, false);
            }

            // The store call is skipped when no entry passed the record and CFOP filters in
            // ImportacaoSpedContribuicao.
            if (this.acesso_dados.lista_Historico_de_lancamentos_sped != null && this.acesso_dados.lista_Historico_de_lancamentos_sped.Count > 0)
            {
                this.acesso_dados.InserirMovimento_Produtos_SPED(this.acesso_dados.lista_Historico_de_lancamentos_sped);
            }

            if (auditar_lancamentos)
            {
                this.AuditarLançamento();
            }

            // Reprocessing and the Excel and PDF reports run after the insert and the optional
            // audit, so they see the lists as this method left them.
            this.ReprocessarOarquivo(caminho_arquivo_reprocessar);
            this.Relatorio_excel_tabela_estoque();
            this.gerarPDF();
        }

        /// <summary>
        /// Catalogues SPED files through lerSped, using the same folder-or-file rule and search
        /// pattern as Leitura_dos_arquivos. lista_lista_de_arquivos_sped is not cleared first, so a
        /// second call adds the same files again.
        /// </summary>
        public void listar_arquivos_sped()
        {
            string caminho_speds = this.txt_speds_atual.Text;
            if (Directory.Exists(caminho_speds))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(caminho_speds);
                FileInfo[] files = directoryInfo.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                FileInfo[] array = files;
                for (int i = 0; i < array.Length; i++)
                {
                    FileInfo fileInfo = array[i];
                    this.lerSped(fileInfo.FullName);
                }
            }
            else if (File.Exists(caminho_speds))
            {
                this.lerSped(caminho_speds);
            }
        }

        /// <summary>
        /// Reads only up to the first line that has at least four pipe-separated fields. If that
        /// line's record type matches coi.cpt.dd(), its start date, end date (fields 6 and 7), CNPJ
        /// (field 9) and the path are added as one catalogue entry. A file whose first such line is
        /// another record adds nothing.
        /// </summary>
        public void lerSped(string caminho)
        {
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader streamReader = new StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        string linha;
                        while ((linha = streamReader.ReadLine()) != null)
                        {
                            string[] array = linha.Split(new char[]
                            {
                                '|'
                            });
                            // A line split on '|' with a leading pipe yields an empty element 0,
                            // so the record type is in element 1. Lines with fewer than four
                            // elements are skipped.
                            if (array.Length >= 4)
                            {
                                string registro = array[1];
                                if (registro == coi.cpt.dd())
                                {
                                    DateTime datainicial = DateTime.ParseExact(array[6], coi.cpt.Fs(), null);
                                    DateTime datafinal = DateTime.ParseExact(array[7], coi.cpt.Fs(), null);
                                    W_classes.Acesso_dados.lista_de_arquivos_sped lista_de_arquivos_sped = new W_classes.Acesso_dados.lista_de_arquivos_sped();
                                    lista_de_arquivos_sped.datainicial = datainicial;
                                    lista_de_arquivos_sped.datafinal = datafinal;
                                    lista_de_arquivos_sped.cnpj = array[9];
                                    lista_de_arquivos_sped.caminho = caminho;
                                    this.acesso_dados.lista_lista_de_arquivos_sped.Add(lista_de_arquivos_sped);
                                }
                                // This break runs whether or not the record matched, so reading
                                // stops at the first line with enough fields.
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// First pass. It builds this.lista_registro_0220 from product, conversion and item
        /// records. Each entry carries the header's reference date, so the same product code in two
        /// periods gives two separate entries. Entries are only ever added to this list, never
        /// removed.
        /// </summary>
        public void ImportacaoSpedFiscal(string caminho)
        {
            string path = caminho;
            if (File.Exists(path))
            {
                try
                {
                    using (StreamReader streamReader = new StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        string linha;
                        string empresa = coi.cpt.E();
                        string cnpj_declarante = coi.cpt.E();
                        string codigo_produto = coi.cpt.E();
                        // Until the header record is read, entries are stamped with the current
                        // time. Such entries can only match in ImportacaoSpedContribuicao if its
                        // reference is equal to the same instant.
                        DateTime dateTime = DateTime.Now;
                        while ((linha = streamReader.ReadLine()) != null)
                        {
                            string[] array = linha.Split(new char[]
                            {
                                '|'
                            });
                            if (array.Length >= 4)
                            {
                                string registro = array[1];
                                // Header record: field 5 is taken as the reference date and fields
                                // 6 and 7 as the company and declarant values that follow it.
                                if (registro == coi.cpt.dd())
                                {
                                    try
                                    {
                                        dateTime = DateTime.ParseExact(array[5], coi.cpt.Fs(), null);
                                        empresa = array[6];
                                        cnpj_declarante = array[7];
                                        // Files whose reference date is on or before the fixed
                                        // cutoff stop here, so they add no conversion entries from
                                        // later lines.
                                        if (dateTime <= new DateTime(2019, 5, 1))
                                        {
                                            return;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // An unparseable header date stops reading this file
                                        // quietly. Entries added before this point stay in the
                                        // list.
                                        break;
                                    }
                                }

                                // Product record: it adds an entry with factor 1.0 and the unit
                                // from field 6. The code is kept in codigo_produto so that the
                                // conversion records after it can find this entry.
                                if (registro == coi.cpt.fH())
                                {
                                    codigo_produto = array[2];
                                    FrmLevantamento_ICMSST_SpedContribuicao.registro_0220 registro_ = new FrmLevantamento_ICMSST_SpedContribuicao.registro_0220
                                    {
                                        referencia = dateTime,
                                        codigo = codigo_produto,
                                        unidade = array[6],
                                        fator = 1.0
                                    };
                                    this.lista_registro_0220.Add(registro_);
                                }

                                // Conversion record: it overwrites the unit with field 2 and the
                                // factor with field 3 on the first entry for the most recent
                                // product code and this reference date. Example: a product entry
                                // with factor 1.0 followed by a conversion record with field 3
                                // equal to 12 leaves that entry's factor at 12. A conversion
                                // record read before any product record matches nothing.
                                if (registro == coi.cpt.Css())
                                {
                                    foreach (FrmLevantamento_ICMSST_SpedContribuicao.registro_0220 current in this.lista_registro_0220)
                                    {
                                        if (current.codigo == codigo_produto && current.referencia == dateTime)
                                        {
                                            current.unidade = array[2];
                                            current.fator = Convert.ToDouble(array[3]);
                                            break;
                                        }
                                    }
                                }

                                // Item record: the item code in field 3 selects the entry, and
                                // field 6 is stored as unidade_c170. If a run adds duplicate
                                // entries, only the first one found is updated.
                                if (registro == coi.cpt.fh())
                                {
                                    foreach (FrmLevantamento_ICMSST_SpedContribuicao.registro_0220 current2 in this.lista_registro_0220)
                                    {
                                        if (current2.codigo == array[3] && current2.referencia == dateTime)
                                        {
                                            current2.unidade_c170 = array[6];
                                            break;
                                        }
                                    }
                                }
                            }
                            // DoEvents runs once per line so the window keeps repainting and
                            // handling input during long reads.
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error text and stack trace are shown in a message box. Lists already
                    // filled from this file keep what was read before the failure.
                    string mensagem = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
                    MessageBox.Show(mensagem, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(coi.cpt.da() + path + coi.cpt.dJ(), coi.cpt.DO(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Second pass. It rebuilds the participant and product lookups for each file and turns
        /// each item record into a Historico_de_lancamentos_sped entry. Item records take supplier,
        /// product and document details from records read earlier in the same file. An entry is
        /// kept only when the filters at the end pass.
        /// </summary>
        public void ImportacaoSpedContribuicao(string caminho, string sped_para_auditar)
        {
            // These lookups are cleared for each file, so supplier and product details come only
            // from records earlier in the same file.
            this.acesso_dados.lista_Bloco0150_F.Clear();
            this.lista_bloco0200.Clear();
            string path = caminho;
            if (File.Exists(path))
            {
                try
                {
                    using (StreamReader streamReader = new StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        string linha;
                        string empresa = coi.cpt.E();
                        string cnpj_declarante = coi.cpt.E();
                        string text4 = coi.cpt.E();
                        string text5 = coi.cpt.E();
                        string codigo_participante = coi.cpt.E();
                        string situacao = coi.cpt.E();
                        string numero_documento = coi.cpt.E();
                        string chave = coi.cpt.E();
                        string data_documento = coi.cpt.E();
                        string data_entrada = coi.cpt.E();
                        string modelo = coi.cpt.E();
                        string valor_mercadorias = coi.cpt.E();
                        string serie = coi.cpt.E();
                        // As in the first pass, this holds the current time until a header record
                        // is read. It must equal the reference date stored by ImportacaoSpedFiscal
                        // for a conversion factor to be found.
                        DateTime referencia = DateTime.Now;
                        while ((linha = streamReader.ReadLine()) != null)
                        {
                            string[] array = linha.Split(new char[]
                            {
                                '|'
                            });
                            if (array.Length >= 4)
                            {
                                string registro = array[1];
                                // Here the header layout puts the reference date at field 7 and
                                // the company and declarant values at fields 8 and 9. The cutoff
                                // and the quiet stop on a bad date work as in
                                // ImportacaoSpedFiscal.
                                if (registro == coi.cpt.dd())
                                {
                                    try
                                    {
                                        referencia = DateTime.ParseExact(array[7], coi.cpt.Fs(), null);
                                        empresa = array[8];
                                        cnpj_declarante = array[9];
                                        if (referencia <= new DateTime(2019, 5, 1))
                                        {
                                            return;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        break;
                                    }
                                }

                                // Participant record: it stores code, name, CNPJ, registration and
                                // municipality code so that later item records can resolve their
                                // supplier through codigo_participante.
                                if (registro == coi.cpt.fg())
                                {
                                    W_classes.Acesso_dados.Bloco0150_F bloco0150_ = new W_classes.Acesso_dados.Bloco0150_F();
                                    bloco0150_.codigo_0150_F = array[2];
                                    bloco0150_.razao_0150_F = array[3];
                                    bloco0150_.cnpj_0150_F = array[5];
                                    bloco0150_.inscricao_0150_F = array[7];
                                    bloco0150_.codmunicipio_0150_F = array[8];
                                    this.acesso_dados.lista_Bloco0150_F.Add(bloco0150_);
                                }

                                // Product record: it stores description, barcode, NCM and CEST by
                                // product code for the item records that follow.
                                if (registro == coi.cpt.fH())
                                {
                                    FrmLevantamento_ICMSST_SpedContribuicao.bloco0200 bloco0200_ = new FrmLevantamento_ICMSST_SpedContribuicao.bloco0200
                                    {
                                        codigoproduto0200 = array[2],
                                        descricaoproduto0200 = array[3],
                                        codbarraproduto0200 = array[4],
                                        ncmproduto0200 = array[8],
                                        cest0200 = array[13]
                                    };
                                    this.lista_bloco0200.Add(bloco0200_);
                                }

                                // Document record: its fields stay in the local variables and are
                                // applied to every item record after it until the next document
                                // record.
                                if (registro == coi.cpt.dH())
                                {
                                    modelo = array[5];
                                    serie = array[7];
                                    numero_documento = array[8];
                                    chave = array[9];
                                    valor_mercadorias = array[16];
                                    data_documento = array[10];
                                    data_entrada = array[11];
                                    situacao = array[6];
                                    codigo_participante = array[4];
                                    text5 = coi.cpt.CP();
                                }

                                // Item record: it builds one entry from the current header, the
                                // last document record and this line. Field 3 is the item code
                                // used for both product and conversion lookups.
                                if (registro == coi.cpt.fh())
                                {
                                    text5 = coi.cpt.HB();
                                    W_classes.Acesso_dados.Historico_de_lancamentos_sped historico_de_lancamentos_sped = new W_classes.Acesso_dados.Historico_de_lancamentos_sped();
                                    historico_de_lancamentos_sped.sped_para_auditar = sped_para_auditar;
                                    historico_de_lancamentos_sped.referencia_mes = referencia;
                                    historico_de_lancamentos_sped.empresa = empresa;
                                    historico_de_lancamentos_sped.cnpj_declarante = cnpj_declarante;
                                    // A document number that is not numeric throws to the outer
                                    // catch, which shows the error and ends reading this file.
                                    historico_de_lancamentos_sped.numero = Convert.ToDouble(numero_documento);
                                    historico_de_lancamentos_sped.serie = serie;
                                    historico_de_lancamentos_sped.codigo_item = array[3];
                                    // The first participant whose code matches the document's
                                    // participant supplies the supplier fields. With no match,
                                    // those fields keep their defaults.
                                    using (List<W_classes.Acesso_dados.Bloco0150_F>.Enumerator enumerator5 = this.acesso_dados.lista_Bloco0150_F.GetEnumerator())
                                    {
                                        while (enumerator5.MoveNext())
                                        {
                                            W_classes.Acesso_dados.Bloco0150_F current = enumerator5.Current;
                                            if (current.codigo_0150_F == codigo_participante)
                                            {
                                                historico_de_lancamentos_sped.cnpj_fornecedor = current.cnpj_0150_F;
                                                historico_de_lancamentos_sped.nome_fornecedor = current.razao_0150_F;
                                                historico_de_lancamentos_sped.ie_fornecedor = current.inscricao_0150_F;
                                                // The first two characters of the municipality code
                                                // are passed to ufestado. A code shorter than two
                                                // characters throws.
                                                historico_de_lancamentos_sped.ibge_fornecedor = this.monitorxml.ufestado(current.codmunicipio_0150_F.Substring(0, 2));
                                                // The nullable result is read with .Value, so a code
                                                // that Find does not resolve throws. That aborts the
                                                // file through the outer catch.
                                                App.Resources.CodeTable.CodePair? municipio = this.municipios.Find(current.codmunicipio_0150_F);
                                                historico_de_lancamentos_sped.cidade = municipio.Value.Name;
                                                break;
                                            }
                                        }
                                    }

                                    // A field longer than six characters is parsed as the entry
                                    // date. Anything shorter, such as an empty field, falls back
                                    // to the header's reference date.
                                    if (data_entrada.Length > 6)
                                    {
                                        historico_de_lancamentos_sped.data_entrada = DateTime.ParseExact(data_entrada, coi.cpt.Fs(), null);
                                    }
                                    else
                                    {
                                        historico_de_lancamentos_sped.data_entrada = referencia;
                                    }

                                    historico_de_lancamentos_sped.chave = chave;
                                    // Product details come from the first product record with the
                                    // same code. Without one, description, NCM, CEST and barcode
                                    // stay at their defaults.
                                    foreach (FrmLevantamento_ICMSST_SpedContribuicao.bloco0200 current2 in this.lista_bloco0200)
                                    {
                                        if (current2.codigoproduto0200 == array[3])
                                        {
                                            historico_de_lancamentos_sped.descricao = current2.descricaoproduto0200;
                                            historico_de_lancamentos_sped.ncm = current2.ncmproduto0200;
                                            historico_de_lancamentos_sped.cest = current2.cest0200;
                                            historico_de_lancamentos_sped.codigo_barra = current2.codbarraproduto0200;
                                            break;
                                        }
                                    }
                                    historico_de_lancamentos_sped.cst = array[10];
                                    historico_de_lancamentos_sped.cfop = array[11];
                                    historico_de_lancamentos_sped.valor = Convert.ToDouble(array[7]);
                                    historico_de_lancamentos_sped.unidade = array[6];
                                    // The factor starts at 1.0, so the quantity stays unscaled
                                    // when no conversion entry matches.
                                    double num = 1.0;
                                    // When the document key contains Cnpj_auditoria, the
                                    // conversion lookup is skipped, num stays 1.0 and fator_0220
                                    // is not set. Otherwise the first entry with the same item
                                    // code and reference date supplies the factor.
                                    if (!chave.Contains(this.Cnpj_auditoria))
                                    {
                                        foreach (FrmLevantamento_ICMSST_SpedContribuicao.registro_0220 current3 in this.lista_registro_0220)
                                        {
                                            if (current3.codigo == historico_de_lancamentos_sped.codigo_item && current3.referencia == referencia)
                                            {
                                                num = current3.fator;
                                                historico_de_lancamentos_sped.fator_0220 = num;
                                                break;
                                            }
                                        }
                                    }
                                    // Quantidade_do_item keeps the quantity exactly as read, while
                                    // quantidade holds the converted one.
                                    historico_de_lancamentos_sped.Quantidade_do_item = Convert.ToDouble(array[5]);
                                    historico_de_lancamentos_sped.quantidade = 1.0;
                                    try
                                    {
                                        // Example: quantity field 10 with factor 12 gives
                                        // quantidade 120. With no matching conversion entry it
                                        // stays 10.
                                        historico_de_lancamentos_sped.quantidade = Convert.ToDouble(array[5]) * num;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    historico_de_lancamentos_sped.sped_UNID = array[6];
                                    historico_de_lancamentos_sped.sped_VL_ITEM = array[7];
                                    historico_de_lancamentos_sped.sped_VL_BC_ICMS = array[13];
                                    historico_de_lancamentos_sped.sped_VL_BC_PIS = array[26];
                                    historico_de_lancamentos_sped.valor_icms = 0.0;
                                    // The ICMS value is converted only when field 15 is not equal
                                    // to coi.cpt.E(), after the coi.cpt.aA() text is replaced with
                                    // coi.cpt.Dx(). Otherwise it stays 0.0.
                                    if (array[15] != coi.cpt.E())
                                    {
                                        historico_de_lancamentos_sped.valor_icms = Convert.ToDouble(array[15].Replace(coi.cpt.aA(), coi.cpt.Dx()));
                                    }
                                    historico_de_lancamentos_sped.aliquota = array[14];
                                    // Only items whose field 25 equals coi.cpt.dK() go on to the
                                    // PIS/COFINS credit fields and can be kept. Any other item is
                                    // built and then dropped.
                                    if (array[25] == coi.cpt.dK())
                                    {
                                        historico_de_lancamentos_sped.cst_pis_cofins = array[25];
                                        historico_de_lancamentos_sped.credito_pis = Convert.ToDouble(array[30].Replace(coi.cpt.aA(), coi.cpt.Dx()));
                                        historico_de_lancamentos_sped.credito_cofins = Convert.ToDouble(array[36].Replace(coi.cpt.aA(), coi.cpt.Dx()));
                                        // Entries with any of these four CFOP values are kept with
                                        // no further check.
                                        if (historico_de_lancamentos_sped.cfop == coi.cpt.gw() || historico_de_lancamentos_sped.cfop == coi.cpt.gx() || historico_de_lancamentos_sped.cfop == coi.cpt.CyZ() || historico_de_lancamentos_sped.cfop == coi.cpt.CyO())
                                        {
                                            this.acesso_dados.lista_Historico_de_lancamentos_sped.Add(historico_de_lancamentos_sped);
                                        }

                                        // Entries with these four CFOP values are kept only when
                                        // field 9 equals coi.cpt.jM(). Because the two CFOP groups
                                        // are checked separately, an entry could be added twice
                                        // only if a value belonged to both groups.
                                        if (historico_de_lancamentos_sped.cfop == coi.cpt.Cyl() || historico_de_lancamentos_sped.cfop == coi.cpt.Cyp() || historico_de_lancamentos_sped.cfop == coi.cpt.CsW() || historico_de_lancamentos_sped.cfop == coi.cpt.Csw())
                                        {
                                            if (array[9] == coi.cpt.jM())
                                            {
                                                this.acesso_dados.lista_Historico_de_lancamentos_sped.Add(historico_de_lancamentos_sped);
                                            }
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is reported as in the first pass. Entries added to
                    // lista_Historico_de_lancamentos_sped before the failure stay and are stored
                    // later.
                    string mensagem = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
                    MessageBox.Show(mensagem, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(coi.cpt.da() + path + coi.cpt.dJ(), coi.cpt.DO(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads the tax payment spreadsheet into this.lista_Recolhimento_planilha_ICMSR, one object per used row of the first
        /// worksheet, header rows included. Any failure leaves the list empty or partly filled
        /// without notice.
        /// </summary>
        private void CarregarPlanilhaRecolhimentoICMSR()
        {
            // The outer catch also covers the case where the first worksheet is missing or has no
            // used cells, which leaves the list empty.
            try
            {
                this.lista_Recolhimento_planilha_ICMSR.Clear();
                string caminho_planilha = this.txt_planilha_cst.Text;
                if (File.Exists(caminho_planilha))
                {
                    string extensao = Path.GetExtension(caminho_planilha);
                    // The extension is compared exactly against the three values from coi.cpt, so
                    // an extension differing only in letter case is not loaded.
                    if (extensao == coi.cpt.DV() || extensao == coi.cpt.aR() || extensao == coi.cpt.dF())
                    {
                        // The whole file is read into memory and opened from a MemoryStream, so
                        // the package never reads from the file path itself.
                        byte[] buffer = File.ReadAllBytes(caminho_planilha);
                        using (MemoryStream memoryStream = new MemoryStream(buffer))
                        {
                            using (ExcelPackage excelPackage = new ExcelPackage(memoryStream))
                            {
                                // EPPlus versions whose worksheet collection is one-based take
                                // index 1 as the first worksheet.
                                ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets[1];
                                // Dimension covers the used range, so blank rows inside it still
                                // produce objects with default fields.
                                int dimension = excelWorksheet.Dimension.Rows;
                                for (int i = 1; i <= dimension; i++)
                                {
                                    Recolhimento_planilha_ICMSR recolhimento_planilha_ICMSR = new Recolhimento_planilha_ICMSR();
                                    // Columns 1 through 17 are visited, but only columns 2, 8, 10,
                                    // 11, 12 and 16 are stored.
                                    for (int j = 1; j <= 17; j++)
                                    {
                                        try
                                        {
                                            // Each cell has its own try block. A non-numeric cell
                                            // in a numeric column, such as header text, leaves
                                            // that field at its default, and the rest of the row
                                            // is still read.
                                            string celula = excelWorksheet.Cells[i, j].Text;
                                            if (j == 2)
                                            {
                                                recolhimento_planilha_ICMSR.numero = celula;
                                            }

                                            if (j == 8)
                                            {
                                                recolhimento_planilha_ICMSR.descricao_produto = celula;
                                            }

                                            if (j == 10)
                                            {
                                                recolhimento_planilha_ICMSR.valor = Convert.ToDouble(celula);
                                            }

                                            if (j == 11)
                                            {
                                                recolhimento_planilha_ICMSR.basecalculo = Convert.ToDouble(celula);
                                            }

                                            if (j == 12)
                                            {
                                                recolhimento_planilha_ICMSR.aliquota = celula;
                                            }

                                            if (j == 16)
                                            {
                                                recolhimento_planilha_ICMSR.valorICMSSR = Convert.ToDouble(celula);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    // Every row is added, even when all of its conversions failed.
                                    this.lista_Recolhimento_planilha_ICMSR.Add(recolhimento_planilha_ICMSR);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
