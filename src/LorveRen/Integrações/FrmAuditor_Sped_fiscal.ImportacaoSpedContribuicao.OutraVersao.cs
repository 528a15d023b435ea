/*
 * Reads a pipe-delimited SPED contribution file line by line and turns its item records into
 * Historico_de_lancamentos_sped entries in lista_Historico_de_lancamentos_sped. Each line's second
 * field picks the record kind. A company record sets the reference month, company and declarant
 * CNPJ. Participant and product records fill two lookup lists, and a note header record is held in
 * local variables. Each later item record combines these into one entry. Participants, products
 * and the header must come before the items that use them, because items are matched only against
 * what has already been read.
 */
using LorveRen.W_classes;
using System;
using System.Text;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        /// <summary>
        /// Linear search of a two-column table: returns the second column of the first row whose
        /// first column equals chave, or null when no row matches.
        /// </summary>
        private static string A(string[,] tabela, string chave)
        {
            for (int i = 0; i < tabela.GetLength(0); i++)
                if (tabela[i, 0] == chave)
                {
                    return tabela[i, 1];
                }

            return null;
        }

        /// <summary>
        /// método responsável pela importação dos itens das notas de entrada do arquivo sped para auditoria
        /// </summary>
        public void ImportacaoSpedContribuicao(string caminho, string sped_para_auditar)
        {
            // Clears the participant and product lookups so codes from an earlier import cannot
            // match; lista_Historico_de_lancamentos_sped is not cleared here, so entries from
            // repeated calls accumulate.
            egs.lista_Bloco0150_F.Clear();
            ehb.Clear();
            string arquivo = caminho;
            if (System.IO.File.Exists(arquivo))
                try
                {

                    using (System.IO.StreamReader ARQUIVO = new System.IO.StreamReader(caminho, Encoding.Default))
                    {
                        string linha1;
                        // These locals start with the value of coi.cpt.E() and keep the last
                        // header and company values read, which every following item record
                        // reuses.
                        string empresa = coi.cpt.E();
                        string cnpj_declarante = coi.cpt.E();
                        string codigo_barra = coi.cpt.E();
                        string codigo_item = coi.cpt.E();
                        string ncm = coi.cpt.E();
                        string numero = coi.cpt.E();
                        string chave = coi.cpt.E();
                        string cst = coi.cpt.E();
                        string data_entrada = coi.cpt.E();
                        string cfop = coi.cpt.E();
                        string tipo_empresa = coi.cpt.E();
                        // Stays the time of the call if no company record comes before the first
                        // item record.
                        DateTime referencia_mes_ano = DateTime.Now;
                        while ((linha1 = ARQUIVO.ReadLine()) != null)
                        {

                            // Lines begin with a pipe, so "|X|a|b|c|" splits into "", "X", "a",
                            // "b", "c", "" and the record kind is at index 1.
                            string[] valores = linha1.Split('|');

                            // Shorter lines are skipped, but records with fewer fields than the
                            // indexes used below throw IndexOutOfRangeException, which the catch
                            // reports, ending the import with earlier entries kept.
                            if (valores.Length >= 4)
                            {
                                string tipo = valores[1];


                                if (tipo == coi.cpt.dd())
                                {
                                    // The reference month is parsed from field 4 with the format
                                    // from coi.cpt.Fs() and the current culture.
                                    referencia_mes_ano = DateTime.ParseExact(valores[4], coi.cpt.Fs(), null);
                                    empresa = valores[6];
                                    cnpj_declarante = valores[7];

                                }
                                //carrega participante
                                if (tipo == coi.cpt.fg())
                                {
                                    // Participant record: code, name, CNPJ, state registration and
                                    // municipality code, kept in file order for the lookup below.
                                    LorveRen.W_classes.Acesso_dados.Bloco0150_F bloco0150_F = new LorveRen.W_classes.Acesso_dados.Bloco0150_F();

                                    bloco0150_F.codigo_0150_F = valores[2];
                                    bloco0150_F.razao_0150_F = valores[3];
                                    bloco0150_F.cnpj_0150_F = valores[5];
                                    bloco0150_F.inscricao_0150_F = valores[7];
                                    bloco0150_F.codmunicipio_0150_F = valores[8];

                                    egs.lista_Bloco0150_F.Add(bloco0150_F);

                                }

                                //carrega lista de itens
                                if (tipo == coi.cpt.fH())
                                {
                                    // Product record: code, description, barcode, NCM and CEST,
                                    // later matched by product code.
                                    bloco0200 item0200 = new bloco0200();
                                    item0200.codigoproduto0200 = valores[2];
                                    item0200.descricaoproduto0200 = valores[3];
                                    item0200.codbarraproduto0200 = valores[4];
                                    item0200.ncmproduto0200 = valores[8];
                                    item0200.cest0200 = valores[13];

                                    ehb.Add(item0200);
                                }
                                //carrega os dados da nota de entrada
                                if (tipo == coi.cpt.dH())
                                {
                                    // Note header: its fields are kept until the next header.
                                    // Field 4, stored in codigo_barra, is the key later used to
                                    // find the participant.
                                    codigo_item = valores[5];

                                    numero = valores[8];
                                    chave = valores[9];
                                    cfop = valores[16];

                                    cst = valores[10];

                                    data_entrada = valores[11];
                                    ncm = valores[6];
                                    codigo_barra = valores[4];
                                    tipo_empresa = coi.cpt.CP();
                                }

                                //carrega itens da NFE de Entrada
                                if (tipo == coi.cpt.fh())
                                {
                                    tipo_empresa = coi.cpt.HB();

                                    Historico_de_lancamentos_sped Historico_de_lancamentos_sped = new Historico_de_lancamentos_sped();

                                    Historico_de_lancamentos_sped.sped_para_auditar = sped_para_auditar;
                                    Historico_de_lancamentos_sped.referencia_mes = referencia_mes_ano;
                                    Historico_de_lancamentos_sped.empresa = empresa;
                                    Historico_de_lancamentos_sped.cnpj_declarante = cnpj_declarante;
                                    Historico_de_lancamentos_sped.numero = Convert.ToDouble(numero);
                                    Historico_de_lancamentos_sped.codigo_item = valores[3];

                                    // The first participant whose code equals codigo_barra
                                    // supplies the supplier fields; with no match they stay unset.
                                    foreach (Acesso_dados.Bloco0150_F item in egs.lista_Bloco0150_F)
                                    {
                                        if (item.codigo_0150_F == codigo_barra)
                                        {
                                            Historico_de_lancamentos_sped.cnpj_fornecedor = item.cnpj_0150_F;
                                            Historico_de_lancamentos_sped.nome_fornecedor = item.razao_0150_F;
                                            Historico_de_lancamentos_sped.ie_fornecedor = item.inscricao_0150_F;
                                            // The first two characters of the municipality code go
                                            // to egt.ufestado; a code shorter than two characters
                                            // makes Substring throw.
                                            Historico_de_lancamentos_sped.ibge_fornecedor = egt.ufestado(item.codmunicipio_0150_F.Substring(0, 2));
                                            Historico_de_lancamentos_sped.cidade = egu.A(item.codmunicipio_0150_F).Value.A();
                                            break;
                                        }


                                    }

                                    // Entry date comes from the header's field 11, parsed with the
                                    // same format as the reference month.
                                    Historico_de_lancamentos_sped.data_entrada = DateTime.ParseExact(data_entrada, coi.cpt.Fs(), null);
                                    Historico_de_lancamentos_sped.chave = chave;

                                    // Field 3 of the item record is matched against product codes;
                                    // the first match fills description, NCM, CEST and barcode.
                                    foreach (bloco0200 item in ehb)
                                    {
                                        if (item.codigoproduto0200 == valores[3])
                                        {
                                            Historico_de_lancamentos_sped.descricao = item.descricaoproduto0200;
                                            Historico_de_lancamentos_sped.ncm = item.ncmproduto0200;
                                            Historico_de_lancamentos_sped.cest = item.cest0200;
                                            Historico_de_lancamentos_sped.codigo_barra = item.codbarraproduto0200;
                                            break;
                                        }
                                    }

                                    // CST and CFOP are read from the item record itself, not from
                                    // the header locals.
                                    Historico_de_lancamentos_sped.cst = valores[10];
                                    Historico_de_lancamentos_sped.cfop = valores[11];


                                    Historico_de_lancamentos_sped.valor_icms = 0;

                                    if (valores[15] != coi.cpt.E())
                                    {
                                        Historico_de_lancamentos_sped.valor_icms = Convert.ToDouble(valores[15]);
                                    }

                                    Historico_de_lancamentos_sped.aliquota = valores[14];


                                    // One entry is added per item record, in file order.
                                    lista_Historico_de_lancamentos_sped.Add(Historico_de_lancamentos_sped);

                                }
                            }


                            // Runs once per line read, so the form keeps handling its window
                            // messages during a long import.
                            Application.DoEvents();
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Any exception while reading or converting ends the import and shows its
                    // message and stack trace.
                    string exibir = "Ocorreu um erro, informe ao desenvolvedor:  " + ex.Message + Environment.NewLine + " Método: " + ex.StackTrace;
                    MessageBox.Show(exibir, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            else
            {
                // A path that does not exist only produces this warning; nothing is read and the
                // lookups are left cleared.
                string exibir = "Arquivo " + arquivo + " inválido!";
                MessageBox.Show(exibir, coi.cpt.DO(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



    }

}
