/*
 * Reads a pipe-delimited SPED file line by line and turns each item record into a
 * Historico_de_lancamentos_sped entry added to lista_Historico_de_lancamentos_sped. Records 0150
 * fill the participant list and records 0200 fill the product list. Each item entry joins header
 * data from 0000, document data from the latest C100, and the participant and product found by
 * code in those lists. A participant or product is matched only if its 0150 or 0200 line comes
 * before the item line. Any exception stops the import and is shown in a message box.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LorveRen.W_classes;
using static LorveRen.W_classes.Sped_Fiscal;
using Resources;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        /// <summary>
        /// Scans the first column of the table row by row and returns the second column of the
        /// first row whose code matches exactly. For example, with rows {"A","x"} and {"B","y"},
        /// the code "B" gives "y". If no row matches, the result is null.
        /// </summary>
        private static string LookupValue(string[,] tabela, string codigo)
        {
            for (int i = 0; i < tabela.GetLength(0); i++)
            {
                if (tabela[i, 0] == codigo)
                {
                    return tabela[i, 1];
                }
            }
            return null;
        }

        public void ImportacaoSpedContribuicao(string caminho, string sped_para_auditar)
        {
            // Both lookup lists are emptied so codes from an earlier import cannot match this
            // file's items. The history list is not cleared here, so its entries build up across
            // calls.
            dataAccess.lista_Bloco0150_F.Clear();
            productBlocks.Clear();
            if (File.Exists(caminho))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(caminho, Encoding.Default))
                    {
                        string line;
                        string empresa = "";
                        string cnpj = "";
                        string chave_nfe = "";
                        string situacao = "";
                        string modelo = "";
                        string numero_nota = "";
                        string valor_mercadorias = "";
                        string data_entrada = "";
                        DateTime datareferecia = DateTime.Now;
                        string codigoparticipante = "";
                        string data_documento = "";
                        // Values taken from the 0000 record and the last C100 carry over to every
                        // later item line until replaced, so item entries depend on line order in
                        // the file.
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Each line starts with '|', so parts[0] is empty and parts[1] holds
                            // the record code.
                            string[] parts = line.Split('|');
                            // Lines with fewer than four fields are skipped, which covers blank
                            // and truncated lines. DoEvents is still called for them.
                            if (parts.Length < 4)
                            {
                                Application.DoEvents();
                                continue;
                            }

                            string operacao = parts[1];
                            if (operacao == "0000")
                            {
                                // The reference date must be exactly eight digits in
                                // day-month-year order. Otherwise ParseExact throws and the whole
                                // import ends in the catch.
                                datareferecia = DateTime.ParseExact(parts[4], "ddMMyyyy", null);
                                empresa = parts[6];
                                cnpj = parts[7];
                            }
                            if (operacao == "0150")
                            {
                                Acesso_dados.Bloco0150_F info = new Acesso_dados.Bloco0150_F();
                                info.codigo_0150_F = parts[2];
                                info.razao_0150_F = parts[3];
                                info.cnpj_0150_F = parts[5];
                                info.inscricao_0150_F = parts[7];
                                info.codmunicipio_0150_F = parts[8];
                                dataAccess.lista_Bloco0150_F.Add(info);
                            }
                            if (operacao == "0200")
                            {
                                bloco0200 info = new bloco0200();
                                info.codigoproduto0200 = parts[2];
                                info.descricaoproduto0200 = parts[3];
                                info.codbarraproduto0200 = parts[4];
                                info.ncmproduto0200 = parts[8];
                                info.cest0200 = parts[13];
                                productBlocks.Add(info);

                            }
                            if (operacao == "C100")
                            {
                                modelo = parts[5];
                                numero_nota = parts[8];
                                chave_nfe = parts[9];
                                valor_mercadorias = parts[16];
                                data_documento = parts[10];
                                data_entrada = parts[11];
                                situacao = parts[6];
                                codigoparticipante = parts[4];
                            }
                            // Item lines are recognised by the record code that
                            // StringTable.CachedString669() returns.
                            if (operacao == StringTable.CachedString669())
                            {
                                Historico_de_lancamentos_sped a = new Historico_de_lancamentos_sped();
                                a.sped_para_auditar = sped_para_auditar;
                                a.referencia_mes = datareferecia;
                                a.empresa = empresa;
                                a.cnpj_declarante = cnpj;
                                a.numero = Convert.ToDouble(numero_nota);
                                a.codigo_item = parts[3];
                                // A linear search is made for the participant code from the latest
                                // C100. If nothing matches, the supplier fields keep their
                                // defaults.
                                foreach (Acesso_dados.Bloco0150_F p in dataAccess.lista_Bloco0150_F)
                                {
                                    if (p.codigo_0150_F == codigoparticipante)
                                    {
                                        a.cnpj_fornecedor = p.cnpj_0150_F;
                                        a.nome_fornecedor = p.razao_0150_F;
                                        a.ie_fornecedor = p.inscricao_0150_F;
                                        // The first two characters of the municipality code are
                                        // passed to ufestado. A code shorter than two characters
                                        // makes Substring throw.
                                        a.ibge_fornecedor = xmlMonitor.ufestado(p.codmunicipio_0150_F.Substring(0, 2));
                                        var municipio = cityLookup.Find(p.codmunicipio_0150_F);
                                        a.cidade = municipio.Value.Name;

                                        break;
                                    }
                                }
                                // Uses the entry date from the latest C100. An empty or malformed
                                // value throws here.
                                a.data_entrada = DateTime.ParseExact(data_entrada, "ddMMyyyy", null);
                                a.chave = chave_nfe;
                                // The product is matched on the item's own code in parts[3]. If no
                                // 0200 record matches, the description, NCM, CEST and barcode stay
                                // unset.
                                foreach (bloco0200 p in productBlocks)
                                {
                                    if (p.codigoproduto0200 == parts[3])
                                    {
                                        a.descricao = p.descricaoproduto0200;
                                        a.ncm = p.ncmproduto0200;
                                        a.cest = p.cest0200;
                                        a.codigo_barra = p.codbarraproduto0200;
                                        break;
                                    }
                                }
                                a.cst = parts[10];
                                a.cfop = parts[11];
                                a.valor_icms = 0.0;
                                // An empty ICMS field leaves the value at 0.0 instead of failing
                                // the conversion. Any other text is converted with the current
                                // culture's number format.
                                if (parts[15] != "")
                                {
                                    a.valor_icms = Convert.ToDouble(parts[15]);
                                }


                                a.aliquota = parts[14];
                                lista_Historico_de_lancamentos_sped.Add(a);
                            }
                            // Called on every line so the form stays responsive while large files
                            // are read.
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message joins the exception text and the stack trace. Lines after the
                    // failing one are not read, but entries added before the failure stay in the
                    // list.
                    string mensagem = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    MessageBox.Show(mensagem, StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                // A missing path only shows a warning. The two lookup lists have already been
                // cleared by then.
                MessageBox.Show("Arquivo " + caminho + " não existe", "Atencao", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
