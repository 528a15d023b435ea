/*
 * Classifies a product's tax treatment from a twelve-month history of SPED fiscal entry records,
 * and fills that history by parsing pipe-separated SPED files. The classification methods reset
 * the shared contagem_tributacao list to one zeroed entry. They feed matching history entries,
 * found by item code, bar code or description similarity, to Somar_tributacao_pelo_cfop, which
 * raises the Normal, ST and Credito counters by cfop, and then call Decidir_tributacao to turn the
 * counts into a result. The import keeps the participant and product records read earlier in a
 * file and the latest document header in lists and locals, and combines them into each history
 * entry, so those lines must come before the item lines that use them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using LorveRen.W_classes;
using FuzzySharp.SimilarityRatio.Scorer.StrategySensitive;
using UglyToad.PdfPig.Graphics.Operations.TextShowing;
using UglyToad.PdfPig.Tokens;
using static LorveRen.W_classes.Sped_Fiscal;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        /// <summary>
        /// Runs up to two counting passes on the same counters and returns the decision from the
        /// last pass that ran. If codigo_item differs from coi.cpt.E(), entries with that code are
        /// counted. If codigo_barra and descricao both differ from coi.cpt.E(), similar
        /// descriptions are added. codigo_barra only gates the second pass and is never compared
        /// with entries.
        /// </summary>
        public string Produto_Normal_ou_ST_cadastro_interno(string codigo_item, string codigo_barra, string descricao)
        {
            // Returned unchanged when neither pass runs.
            string resultado = coi.cpt.E();
            contagem_tributacao.Clear();
            // All counters live in contagem_tributacao[0], which Somar_tributacao_pelo_cfop and Decidir_tributacao
            // both read, so the list must be reset to exactly one zeroed entry before counting, or
            // counts from the previous product would carry over.
            contagem_tributacao.Add(new Tributacao { Normal = 0, ST = 0, Credito = 0 });

            // The window moves with the clock: an entry counts only while its referencia_mes is at
            // or after the same moment twelve months ago, so the same history can give different
            // results on different days.
            DateTime dataLimite = DateTime.Now.AddMonths(-12);
            List<Historico_de_lancamentos_sped> historico = lista_Historico_de_lancamentos_sped
                .Where(h => h.codigo_item == codigo_item && h.referencia_mes >= dataLimite)
                .ToList();

            if (codigo_item != coi.cpt.E())
            {
                foreach (Sped_Fiscal.Historico_de_lancamentos_sped lancamento in historico)
                {
                    if (lancamento.codigo_item == codigo_item)
                    {
                        Somar_tributacao_pelo_cfop(lancamento);
                    }
                }
                // This decision is kept only if the description pass below does not run; otherwise
                // it is replaced.
                resultado = Decidir_tributacao();
            }

            // This pass adds to the counters left by the code pass above. It scans the whole
            // history of the window, skipping the entries the code pass already counted, so no
            // entry is counted twice.
            if (codigo_barra != coi.cpt.E() && descricao != coi.cpt.E())
            {
                foreach (Sped_Fiscal.Historico_de_lancamentos_sped lancamento in lista_Historico_de_lancamentos_sped
                    .Where(h => h.referencia_mes >= dataLimite && (codigo_item == coi.cpt.E() || h.codigo_item != codigo_item)))
                {
                    // The similarity is scaled by 100 and the test is strict, so 0.46 becomes 46
                    // and matches, while 0.45 becomes 45 and does not.
                    double semelhanca = ComputeSimilarity(lancamento.descricao, descricao) * 100;
                    if (semelhanca > 45)
                    {
                        Somar_tributacao_pelo_cfop(lancamento);
                    }
                }
                // Decides on the combined counts of both passes, replacing the result of the
                // code-only pass.
                resultado = Decidir_tributacao();
            }

            return resultado;
        }

        /// <summary>
        /// Counts every entry in the window whose codigo_barra equals the argument. When the
        /// argument equals coi.cpt.E(), nothing is counted and coi.cpt.E() is returned.
        /// </summary>
        public string Produto_Normal_ou_ST_cadastro_interno_codigo_barra(string codigo_barra)
        {
            string resultado = coi.cpt.E();
            contagem_tributacao.Clear();
            contagem_tributacao.Add(new Tributacao { Normal = 0, ST = 0, Credito = 0 });

            DateTime dataLimite = DateTime.Now.AddMonths(-12);
            List<Historico_de_lancamentos_sped> historico = lista_Historico_de_lancamentos_sped
                .Where(h => h.codigo_barra == codigo_barra && h.referencia_mes >= dataLimite)
                .ToList();

            // The filtered list above is built before this test, but it is only read inside it.
            if (codigo_barra != coi.cpt.E())
            {
                foreach (Sped_Fiscal.Historico_de_lancamentos_sped lancamento in historico)
                {
                    Somar_tributacao_pelo_cfop(lancamento);
                }
                resultado = Decidir_tributacao();
            }

            return resultado;
        }

        /// <summary>
        /// Returns -1 when the product has no entry in the window. Otherwise it returns the summed
        /// Credito when Normal outnumbers ST, and 0 when it does not. Example: two entries with a
        /// crediting cfop and valor_icms 10 and 5, plus one ST entry, give Normal 2 &gt; ST 1, so
        /// the result is 15.
        /// </summary>
        public double Produto_tem_historico_de_credito(string codigo_item)
        {
            double credito = 0;
            contagem_tributacao.Clear();
            contagem_tributacao.Add(new Tributacao { Normal = 0, ST = 0, Credito = 0 });

            DateTime dataLimite = DateTime.Now.AddMonths(-12);
            List<Historico_de_lancamentos_sped> historico = lista_Historico_de_lancamentos_sped
                .Where(h => h.codigo_item == codigo_item && h.referencia_mes >= dataLimite)
                .ToList();

            // sem histórico do produto no período
            if (historico.Count == 0)
            {
                // The -1 is never overwritten, because with no entries the counters stay at zero
                // and the Normal > ST test below fails.
                credito = -1;
            }

            if (codigo_item != coi.cpt.E())
            {
                foreach (Sped_Fiscal.Historico_de_lancamentos_sped lancamento in historico)
                {
                    if (lancamento.codigo_item == codigo_item)
                    {
                        Somar_tributacao_pelo_cfop(lancamento);
                    }
                }

                if (contagem_tributacao[0].Normal > contagem_tributacao[0].ST)
                {
                    // The list holds exactly one entry, so this sum equals
                    // contagem_tributacao[0].Credito.
                    credito = contagem_tributacao.Sum(t => t.Credito);
                }
            }

            return credito;
        }

        /// <summary>
        /// Works on the product register rather than the SPED history: only records with exactly
        /// the same ncm are compared. With no similar record, both counters stay zero and the tie
        /// value coi.cpt.CzT() is returned.
        /// </summary>
        public string Produto_Normal_ou_ST_PelaDescricao(string descricao, string ncm)
        {
            string resultado = coi.cpt.E();
            contagem_tributacao.Clear();
            // Credito is left at its default because this method counts only the tributacao field
            // of the register.
            contagem_tributacao.Add(new Tributacao { Normal = 0, ST = 0 });

            List<cadastro_produtos> produtos = productRecords.Where(p => p.ncm == ncm).ToList();

            foreach (cadastro_produtos produto in produtos)
            {
                double semelhanca = ComputeSimilarity(produto.descricao, descricao) * 100;
                // Same threshold as the history passes: the scaled similarity must exceed 45.
                if (semelhanca > 45)
                {
                    if (produto.tributacao == coi.cpt.Cyk())
                    {
                        contagem_tributacao[0].Normal += 1;
                    }
                    else if (produto.tributacao == coi.cpt.km())
                    {
                        contagem_tributacao[0].ST += 1;
                    }
                }
            }

            resultado = Decidir_tributacao();
            return resultado;
        }

        /// <summary>
        /// The four cfop groups are tested with separate ifs, not else-if, so each matching group
        /// adds its own count, and a cfop in no group changes nothing. Only the first group adds
        /// valor_icms to Credito. That value may be the 1 set during import for entries of a
        /// flagged document.
        /// </summary>
        private void Somar_tributacao_pelo_cfop(Sped_Fiscal.Historico_de_lancamentos_sped lancamento)
        {
            string cfop = lancamento.cfop;

            if (cfop == coi.cpt.gh() || cfop == coi.cpt.Cyn() || cfop == coi.cpt.gH() || cfop == coi.cpt.Cyo())
            {
                contagem_tributacao[0].Normal += 1;
                contagem_tributacao[0].Credito += lancamento.valor_icms;
            }
            if (cfop == coi.cpt.gx() || cfop == coi.cpt.CyO() || cfop == coi.cpt.gw() || cfop == coi.cpt.CyZ())
            {
                contagem_tributacao[0].ST += 1;
            }
            if (cfop == coi.cpt.CsX() || cfop == coi.cpt.CsY())
            {
                contagem_tributacao[0].Normal += 1;
            }
            if (cfop == coi.cpt.Csx() || cfop == coi.cpt.Csy())
            {
                contagem_tributacao[0].ST += 1;
            }
        }

        /// <summary>
        /// Both comparisons are strict, so any tie, including 0 to 0 when nothing matched, falls
        /// through to coi.cpt.CzT(). Example: Normal 3 and ST 1 returns coi.cpt.kl().
        /// </summary>
        private string Decidir_tributacao()
        {
            if (contagem_tributacao[0].Normal > contagem_tributacao[0].ST)
            {
                return coi.cpt.kl();
            }
            if (contagem_tributacao[0].ST > contagem_tributacao[0].Normal)
            {
                return coi.cpt.km();
            }
            return coi.cpt.CzT();
        }

        /// <summary>
        /// Builds a new list of six three-string tuples on every call. All tuples except the fifth
        /// share coi.cpt.Czy() as their second item.
        /// </summary>
        private static List<(string, string, string)> Buscar_correlacionados_pela_descricao_e_ncm()
        {
            return new List<(string, string, string)>
            {
                (coi.cpt.CzY(), coi.cpt.Czy(), coi.cpt.CzZ()),
                (coi.cpt.Czz(), coi.cpt.Czy(), coi.cpt.cAA()),
                (coi.cpt.cAa(), coi.cpt.Czy(), coi.cpt.cAA()),
                (coi.cpt.cAB(), coi.cpt.Czy(), coi.cpt.cAb()),
                (coi.cpt.cAC(), coi.cpt.cAc(), coi.cpt.cAA()),
                (coi.cpt.cAD(), coi.cpt.Czy(), coi.cpt.cAd())
            };
        }

        /// <summary>
        /// The weights add up to 1.0. The description score is a cosine of non-negative vectors, so
        /// it lies between 0 and 1, and the total does too. Example: description score 0.5, equal
        /// codes and different ncm give 0.5 × 0.6 + 0.3 + 0 = 0.6.
        /// </summary>
        private static double CalcularSemelhancaProduto(string descricao1, string codigo1, string ncm1, string descricao2, string codigo2, string ncm2)
        {
            double peso_descricao = 0.6; //peso da descrição
            double peso_codigo = 0.3; // peso do "cprod"
            double peso_ncm = 0.1; // peso do ncm

            double semelhanca_descricao = SemelhancaDescricao(descricao1, descricao2);// comparacao inteligente por palavras chaves, quante as palavras iguais existem.
            double codigos_iguais = codigo1 == codigo2 ? 1.0 : 0.0; //se foi igual os codigos do produto "c prod" = 1 se não 0 
            double ncms_iguais = ncm1 == ncm2 ? 1.0 : 0.0; // se foi igual o ncm, = 1 se não = 0

            return semelhanca_descricao * peso_descricao + codigos_iguais * peso_codigo + ncms_iguais * peso_ncm;
        }

        /// <summary>
        /// Treats the two descriptions as the whole set of documents, so the idf weights depend
        /// only on this pair.
        /// </summary>
        private static double SemelhancaDescricao(string descricao1, string descricao2)
        {
            //o range da resuslta é de 0 á 1 , então resultado 0.5 é 50 % de igual
            List<string> lista = new List<string> { descricao1, descricao2 };
            // Lowercases and splits on single spaces only, so repeated spaces yield empty tokens,
            // which also enter the vocabulary. Distinct keeps the first occurrence of each word,
            // which fixes the index order of both vectors.
            var allWords = lista.SelectMany(s => s.ToLower().Split(' ')).Distinct().ToList();
            var arrays = lista.Select(s => VetorTfIdf(s, allWords, lista)).ToList();

            // Index 0 belongs to descricao1 and index 1 to descricao2, matching the order of
            // lista.
            return SimilaridadeCosseno(arrays[0], arrays[1]);
        }

        // Função para calcular o vetor TF-IDF de um texto
        // Formula usada para calcular o Tf:
        // tf= número de vezes que uma palavra aparece na descrição / número total de palavras na descrição
        // Formula usada para calcular o idf:
        // idf= log do = idf(t) = log (número total de documentos / número de documentos que contém a palavra).
        private static double[] VetorTfIdf(string texto, List<string> vocabulario, List<string> documentos)
        {
            // Split always returns at least one element, even for an empty string, so words.Length
            // is never zero and the tf division below is safe.
            string[] words = texto.ToLower().Split(' ');

            double[] vector = new double[vocabulario.Count];

            for (int m = 0; m < vocabulario.Count; m++)
            {
                string termo = vocabulario[m];
                // Term Frequency (TF): frequência do termo na descrição
                double tf = (double)words.Count(a => a == termo) / words.Length;

                // Inverse Document Frequency (IDF): raridade do termo nas descrições
                double documentosComTermo = documentos.Count(a => a == termo);
                // The 1 added inside the log keeps the weight above zero. With two descriptions
                // and documentosComTermo = 0, this is log(1 + 2/1) ≈ 1.10; with documentosComTermo = 1,
                // it is log(1 + 2/2) ≈ 0.69.
                double idf = Math.Log(1.0 + documentos.Count / (1 + documentosComTermo));

                // Example: for the text "agua mineral agua" and the term "agua", tf is 2/3. With
                // the idf of about 1.10 from the comment above, the weight is about 0.73.
                vector[m] = tf * idf;
            }

            return vector;
        }

        // Função para calcular a similaridade do cosseno entre dois vetores
        private static double SimilaridadeCosseno(double[] vetorA, double[] vetorB)
        {
            // Produto escalar dos vetores
            double produtoEscalar = vetorA.Zip(vetorB, (n, o) => n * o).Sum();

            // Normas dos vetores
            double normaA = Math.Sqrt(vetorA.Sum(n => n * n));
            // Example: A = [1, 0] and B = [1, 1] give a dot product of 1 and norms of 1 and √2, so
            // the similarity is about 0.707. The zero-norm guard returns 0 instead of dividing by
            // zero.
            double normaB = Math.Sqrt(vetorB.Sum(o => o * o));

            // Calcula a similaridade
            return normaA == 0 || normaB == 0 ? 0.0 : produtoEscalar / (normaA * normaB);
        }

        /// <summary>
        /// Only descricao1 is trimmed and lowercased here; descricao2 is passed as given. The
        /// splitting inside CalcularSemelhancaAsync lowercases both anyway.
        /// </summary>
        private async void CompararDescricoes(string descricao1, string descricao2)
        {
            string descricaoNormalizada = NormalizarTexto(descricao1);
            double semelhanca = await CalcularSemelhancaAsync(descricaoNormalizada, descricao2);

            return;
        }

        // Função principal para calcular a semelhança entre duas descrições
        private static async Task<double> CalcularSemelhancaAsync(string descricao1, string descricao2)
        {
            // Contains no await, so the whole computation runs synchronously before the
            // already-finished task is returned. The steps are the same as in SemelhancaDescricao.
            List<string> list = new List<string> { descricao1, descricao2 };

            // Tokeniza e cria a lista de todas as palavras únicas
            var allWords = list.SelectMany(s => s.ToLower().Split(' ')).Distinct().ToList();

            // Calcula o vetor para cada descrição
            var vectors = list.Select(s => VetorTfIdf(s, allWords, list)).ToList();

            // Calcula a semelhança do cosseno entre os dois vetores
            return SimilaridadeCosseno(vectors[0], vectors[1]);
        }

        private static string NormalizarTexto(string texto)
        {
            // Trim removes only leading and trailing whitespace; repeated inner spaces remain and
            // still split into empty tokens.
            return texto.Trim().ToLower();
        }

        /// <summary>
        /// Runs everything on the UI thread, with a progress form shown meanwhile. It imports the
        /// SPED path, then runs the comparison against the register. History entries are never
        /// cleared here, so they build up across files and across calls.
        /// </summary>
        public void Importar_sped_fiscal_e_comparar_a_tributacao_de_entrada_com_a_saida_e_tambem_com_o_do_cadastro()
        {
            FrmInformacoes frmInformacoes = new FrmInformacoes();
            // Giving the progress form the same MDI parent shows it inside the same container
            // window as this form.
            frmInformacoes.MdiParent = this.MdiParent;
            frmInformacoes.Show();

            // The company list is cleared before reloading so a second run does not duplicate its
            // entries.
            dataAccess.listaEmpresas.Clear();
            dataAccess.SelecionarTodasEmpresas();

            string nomedaPasta = txt_sped.Text;

            // A folder takes priority over a single file. If the path is neither, nothing is
            // imported, but the comparison below still runs.
            if (Directory.Exists(nomedaPasta))
            {
                DirectoryInfo diretorio = new DirectoryInfo(nomedaPasta);
                // AllDirectories includes files in subfolders, and each matching file is imported
                // in turn into the same history.
                foreach (FileInfo arquivo in diretorio.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories))
                {
                    ImportacaoSpedFiscal_Aproveitou_ou_nao_Credito(arquivo.FullName, coi.cpt.E());
                }
            }
            else if (File.Exists(nomedaPasta))
            {
                ImportacaoSpedFiscal_Aproveitou_ou_nao_Credito(nomedaPasta, coi.cpt.E());
            }

            // Both branches end with the same comparison. The only difference is that a non-empty
            // audit path has its XML files read first.
            if (auditPathBox.Text != coi.cpt.E())
            {
                LerArquivosXmlNFeModelo55(auditPathBox.Text);
                Buscar_tributacao_Produto_no_banco_do_sistema_LorveRen_e_comparar_com_a_saida_no_modelo_65();
            }
            else
            {
                Buscar_tributacao_Produto_no_banco_do_sistema_LorveRen_e_comparar_com_a_saida_no_modelo_65();
            }

            // The progress form stays open until all imports and comparisons have finished.
            frmInformacoes.Close();
        }

        /// <summary>
        /// Reads one SPED file into lista_Historico_de_lancamentos_sped. Any exception ends the
        /// import of that file with a message, and the entries already added stay in the list.
        /// </summary>
        public void ImportacaoSpedFiscal_Aproveitou_ou_nao_Credito(string caminho, string sped_para_auditar)
        {
            Application.DoEvents();

            // The accepted reference range is wide; a file whose opening date falls outside it
            // stops being read.
            InicialDOT = new DateTime(2005, 1, 1);
            FinalDOT = new DateTime(2060, 12, 31);

            // Participant and product codes are only valid within one file, so these lists are
            // cleared per file, while the history list keeps growing.
            dataAccess.lista_Bloco0150_F.Clear();
            productBlocks.Clear();

            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader leitor = new StreamReader(caminho, Encoding.Default))
                    {
                        string linha;
                        // These locals carry state across lines. Header values stay in force until
                        // the next document header. referencia stays at the current time if the
                        // opening record is missing or fails to parse.
                        string empresa = coi.cpt.E();
                        string cnpjDeclarante = coi.cpt.E();
                        string codigoParticipante = coi.cpt.E();
                        string modelo = coi.cpt.E();
                        string serie = coi.cpt.E();
                        string numero = coi.cpt.E();
                        string chave = coi.cpt.E();
                        string dataEntrada = coi.cpt.E();
                        DateTime referencia = DateTime.Now;

                        while ((linha = leitor.ReadLine()) != null)
                        {
                            Application.DoEvents();

                            // Because each line begins with the separator, campos[0] is empty and
                            // the record name is at index 1. Lines with fewer than four fields are
                            // skipped, but later records read higher indexes without a length
                            // check, so a short line throws and ends this file.
                            string[] campos = linha.Split('|');
                            if (campos.Length >= 4)
                            {
                                string registro = campos[1];

                                // abertura do arquivo
                                if (registro == coi.cpt.dd())
                                {
                                    try
                                    {
                                        // When parsing fails, a message is shown and reading goes
                                        // on with the previous referencia, empresa and
                                        // cnpjDeclarante.
                                        referencia = DateTime.ParseExact(campos[4], coi.cpt.Fs(), null);
                                        empresa = campos[6];
                                        cnpjDeclarante = campos[7];
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show(coi.cpt.Ctn(), coi.cpt.af());
                                    }

                                    if (referencia < InicialDOT || referencia > FinalDOT)
                                    {
                                        // break leaves the read loop, so the rest of the file is
                                        // ignored. Entries added before this point remain.
                                        break;
                                    }
                                }

                                // participantes
                                if (registro == coi.cpt.fg())
                                {
                                    if (campos.Length >= 8)
                                    {
                                        Acesso_dados.Bloco0150_F participante = new Acesso_dados.Bloco0150_F();
                                        participante.codigo_0150_F = campos[2];
                                        participante.razao_0150_F = campos[3];
                                        participante.cnpj_0150_F = campos[5];
                                        // Falls back to field 6 when field 5 equals coi.cpt.E().
                                        if (participante.cnpj_0150_F == coi.cpt.E())
                                        {
                                            participante.cnpj_0150_F = campos[6];
                                        }
                                        participante.inscricao_0150_F = campos[7];
                                        participante.codmunicipio_0150_F = campos[8];
                                        dataAccess.lista_Bloco0150_F.Add(participante);
                                    }
                                }

                                // produtos
                                if (registro == coi.cpt.fH())
                                {
                                    bloco0200 produto = new bloco0200();
                                    // The cleaned code is used only if it matches the
                                    // coi.cpt.CTC() pattern; otherwise the raw field is kept.
                                    string codigoLimpo = Regex.Replace(campos[2], coi.cpt.CTb(), coi.cpt.E());
                                    if (Regex.IsMatch(codigoLimpo, coi.cpt.CTC()))
                                    {
                                        produto.codigoproduto0200 = codigoLimpo;
                                    }
                                    else
                                    {
                                        produto.codigoproduto0200 = campos[2];
                                    }
                                    produto.descricaoproduto0200 = campos[3];
                                    produto.codbarraproduto0200 = campos[4];
                                    produto.ncmproduto0200 = campos[8];
                                    produto.cest0200 = campos[13];
                                    produto.unidade0200 = campos[6];
                                    // Always set to 1.
                                    produto.quantidade0220 = 1;
                                    produto.TIPO_ITEM = campos[7];
                                    productBlocks.Add(produto);
                                }

                                // cabeçalho do documento
                                if (registro == coi.cpt.dH())
                                {
                                    // Kept in locals so that every item line up to the next header
                                    // inherits this document's values.
                                    modelo = campos[5];
                                    numero = campos[8];
                                    chave = campos[9];
                                    dataEntrada = campos[11];
                                    if (dataEntrada == coi.cpt.E())
                                    {
                                        // Field 10 is used when field 11 equals coi.cpt.E().
                                        dataEntrada = campos[10];
                                    }
                                    codigoParticipante = campos[4];
                                    serie = campos[7];
                                }

                                if (registro == coi.cpt.Ha())
                                {
                                    // For a flagged document, every entry already in the history
                                    // with the current chave, from this file or earlier ones, gets
                                    // valor_icms = 1 unless its cfop, wrapped on both sides with
                                    // coi.cpt.ai(), occurs in the coi.cpt.cAE() string. Items that
                                    // appear later in the file are not affected.
                                    if (campos[2] == coi.cpt.Cvv())
                                    {
                                        foreach (Historico_de_lancamentos_sped lancamento in lista_Historico_de_lancamentos_sped)
                                        {
                                            if (lancamento.chave == chave)
                                            {
                                                string cfopsIgnorados = coi.cpt.cAE();
                                                if (!cfopsIgnorados.Contains(coi.cpt.ai() + lancamento.cfop + coi.cpt.ai()))
                                                {
                                                    lancamento.valor_icms = 1;
                                                }
                                            }
                                        }
                                    }
                                }

                                // itens do documento
                                if (registro == coi.cpt.fh())
                                {
                                    // Each item line becomes one history entry that combines the
                                    // current header, the matching participant and product, and
                                    // the line's own fields.
                                    Historico_de_lancamentos_sped lancamento = new Historico_de_lancamentos_sped();
                                    lancamento.sped_para_auditar = sped_para_auditar;
                                    lancamento.referencia_mes = referencia;
                                    lancamento.empresa = empresa;
                                    lancamento.modelo_sped = modelo;
                                    lancamento.cnpj_declarante = cnpjDeclarante;
                                    lancamento.serie = serie;
                                    lancamento.numero = Convert.ToDouble(numero);
                                    lancamento.codigo_item = campos[3];

                                    // Takes the first participant with the header's code. If none
                                    // matches, the supplier fields stay unset.
                                    foreach (Acesso_dados.Bloco0150_F participante in dataAccess.lista_Bloco0150_F)
                                    {
                                        if (participante.codigo_0150_F == codigoParticipante)
                                        {
                                            lancamento.cnpj_fornecedor = participante.cnpj_0150_F;
                                            lancamento.nome_fornecedor = participante.razao_0150_F;
                                            lancamento.ie_fornecedor = participante.inscricao_0150_F;
                                            try
                                            {
                                                // A failure here is swallowed. Because
                                                // ibge_fornecedor is assigned first, a failed city
                                                // lookup can leave it set while cidade stays empty.
                                                lancamento.ibge_fornecedor = xmlMonitor.ufestado(participante.codmunicipio_0150_F.Substring(0, 2));
                                                var municipio = cityLookup.Find(participante.codmunicipio_0150_F);
                                                lancamento.cidade = municipio.Value.Name;
                                            }
                                            catch (Exception)
                                            {
                                            }
                                            break;
                                        }
                                    }

                                    try
                                    {
                                        // If the date fails to parse, data_entrada keeps its
                                        // default value and the entry is still added.
                                        lancamento.data_entrada = DateTime.ParseExact(dataEntrada, coi.cpt.Fs(), null);
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    lancamento.chave = chave;
                                    lancamento.unidade = campos[6];
                                    // The quantity field must parse; an empty or non-numeric value
                                    // throws and ends this file.
                                    lancamento.quantidade = Convert.ToDouble(campos[5]);

                                    // The first product whose code equals the raw item code fills
                                    // the descriptive fields. If none matches, they stay unset,
                                    // and the description and bar code passes cannot find this
                                    // entry.
                                    foreach (bloco0200 produto in productBlocks)
                                    {
                                        if (produto.codigoproduto0200 == campos[3])
                                        {
                                            lancamento.descricao = produto.descricaoproduto0200;
                                            lancamento.ncm = produto.ncmproduto0200;
                                            lancamento.cest = produto.cest0200;
                                            lancamento.codigo_barra = produto.codbarraproduto0200;
                                            break;
                                        }
                                    }

                                    lancamento.cst = campos[10];
                                    lancamento.cfop = campos[11];

                                    // Optional amounts default to 0 when their field equals
                                    // coi.cpt.E(); any other non-numeric text throws.
                                    lancamento.valor = 0;
                                    if (campos[7] != coi.cpt.E())
                                    {
                                        lancamento.valor = Convert.ToDouble(campos[7]);
                                    }

                                    lancamento.desconto = 0;
                                    if (campos[8] != coi.cpt.E())
                                    {
                                        lancamento.desconto = Convert.ToDouble(campos[8]);
                                    }

                                    lancamento.baseCalculo = 0;
                                    if (campos[13] != coi.cpt.E())
                                    {
                                        lancamento.baseCalculo = Convert.ToDouble(campos[13]);
                                    }

                                    lancamento.valor_icms = 0;
                                    if (campos[15] != coi.cpt.E())
                                    {
                                        lancamento.valor_icms = Convert.ToDouble(campos[15]);
                                    }

                                    // The rate is kept as the raw text of the field.
                                    lancamento.aliquota = campos[14];

                                    // Entries with any of these four cfop values are left out of
                                    // the history and never reach the counting methods.
                                    if (lancamento.cfop != coi.cpt.fk() && lancamento.cfop != coi.cpt.fm() && lancamento.cfop != coi.cpt.fn() && lancamento.cfop != coi.cpt.fp())
                                    {
                                        lista_Historico_de_lancamentos_sped.Add(lancamento);
                                    }
                                }
                            }

                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message joins the exception message and stack trace with the surrounding
                    // text from coi.cpt.
                    string mensagem = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
                    MessageBox.Show(mensagem, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(coi.cpt.da() + caminho + coi.cpt.dJ(), coi.cpt.DO(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
