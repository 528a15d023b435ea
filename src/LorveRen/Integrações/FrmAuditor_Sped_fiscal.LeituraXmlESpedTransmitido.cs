/*
 * Reads tax documents from two sources: NF-e XML files in a folder tree and one SPED fiscal text
 * file, and loads their data into the form's shared lists for auditing. LerArquivosXmlNFeModelo55
 * parses each XML on parallel threads, then on one thread joins each parsed note against the
 * model-65 entries of lista_sped_fiscal by access key. It then sorts the copies into model-65 and
 * model-55 spreadsheet lists, keeping only keys that contain Cnpj_auditoria.
 * ImportacaoSpedFiscal_transmitido_auditar walks the SPED file line by line. It keeps the most
 * recent 0000, 0150, 0200 and C100 data in local state so that each later C170 item line can be
 * enriched and added to lista_Historico_de_lancamentos_sped.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using LorveRen.W_classes;
using static LorveRen.W_classes.Sped_Fiscal;
using LorveRen.Integrações;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        /// <summary>
        /// Needs lista_sped_fiscal and Cnpj_auditoria to be set before the call; the four
        /// dataAccess lists it fills are emptied first, so each call replaces the previous result.
        /// </summary>
        public void LerArquivosXmlNFeModelo55(string caminho)
        {
            // A progress window is shown as a child of the same MDI parent while the folder is
            // read, and is closed at the end of the method.
            FrmInformacoes mensagem = new FrmInformacoes();
            mensagem.MdiParent = this.MdiParent;
            mensagem.Show();

            // Limpar listas
            dataAccess.lista_Movimento_XML.Clear();
            dataAccess.lista_XML_planilha.Clear();
            dataAccess.lista_XML_planilha_55.Clear();
            dataAccess.lista_XML.Clear();

            var diretorioInfo = new DirectoryInfo(caminho);
            // Only names ending in "-nfe.xml" are taken, from the folder and all its subfolders;
            // other XML files are ignored.
            var arquivosXml = diretorioInfo.GetFiles("*-nfe.xml", SearchOption.AllDirectories);

            // ConcurrentBag lets the parallel loop add from many threads without locking, so
            // lista_XML ends up in no particular order relative to the files.
            var xmlList = new ConcurrentBag<Acesso_dados.XML>();
            StringBuilder nomeDoXML = new StringBuilder();

            var regexCNPJ = new Regex(@"[^\d]", RegexOptions.Compiled);
            var regexPlaceHolders = new Regex(@"\{([A-Za-z0-9_]+)\}", RegexOptions.Compiled | RegexOptions.Singleline);

            // Each iteration builds its own XmlDocument and namespace manager, so no XML state is
            // shared between threads.
            Parallel.ForEach(arquivosXml, arquivo =>
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A file that is not well-formed XML makes Load throw, and Parallel.ForEach then
                // ends with an AggregateException that is not caught in this method.
                xmlDoc.Load(arquivo.FullName);
                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);
                ns.AddNamespace("ns", "http://www.portalfiscal.inf.br/nfe");

                XmlNodeList detdest = xmlDoc.GetElementsByTagName("dest");

                Acesso_dados.XML xml = new Acesso_dados.XML();
                // The "ns" prefix is needed because NF-e elements live in the portalfiscal
                // namespace, so an unprefixed XPath would not find CNPJ; the null-conditional
                // operators give null when there is no dest or no CNPJ.
                xml.cnpj_destinatario = detdest[0]?.SelectSingleNode("ns:CNPJ", ns)?.InnerText;
                // The access key is the Id of infNFe less its "NFe" prefix; a missing Id gives "".
                xml.chave = (xmlDoc.GetElementsByTagName("infNFe")[0] as XmlElement)?.GetAttribute("Id").Replace("NFe", "");

                xmlList.Add(xml);
            });

            // From here on, lista_XML holds exactly one entry per file read, with the destination
            // CNPJ and the access key filled in.
            dataAccess.lista_XML.AddRange(xmlList);

            // Otimizando o cálculo modelo65 por chave
            var modelo65PorChave = lista_sped_fiscal
                .Where(x => x.Modelo == "65")
                .GroupBy(x => x.Chave)
                .ToDictionary(g => g.Key, g => g.ToList());

            // The lookup above groups the model-65 SPED entries by key once, so each XML note
            // needs a dictionary lookup instead of a scan of lista_sped_fiscal; it is not rebuilt
            // when entries are later removed from that list.
            Acesso_dados.XML xmlNFe = new Acesso_dados.XML();
            foreach (var item in dataAccess.lista_XML)
            {
                xmlNFe = new Acesso_dados.XML();
                string encontrado = "Não";
                List<notas_lancadas_do_sped_fiscal> resultados;
                // With an empty lista_sped_fiscal, no matching is tried and every note goes on
                // with "Não" as its found flag.
                if (lista_sped_fiscal.Count() > 0)
                {
                    if (modelo65PorChave.TryGetValue(item.chave, out resultados))
                    {
                        if (resultados != null)
                        {
                            // Only the first entry in the group is used, because of the break; its
                            // operation is mirrored, so "Saída" becomes "Entrada" and "Cliente"
                            // becomes "Fornecedor".
                            foreach (notas_lancadas_do_sped_fiscal r in resultados)
                            {

                                xmlNFe.data_emissao = r.Emissao;
                                xmlNFe.data_entrada = r.Entrada;
                                xmlNFe.situacao = r.situacao;
                                xmlNFe.operacao = r.Operacao_Entrada_saida;
                                if (xmlNFe.operacao == "Saída")
                                {
                                    xmlNFe.operacao = "Entrada";
                                }

                                if (xmlNFe.operacao == "Cliente")
                                {
                                    xmlNFe.operacao = "Fornecedor";
                                }

                                // Removing from lista_sped_fiscal is allowed inside this loop
                                // because resultados is a separate list made by ToList; the
                                // matched entry drops out of lista_sped_fiscal but stays in
                                // modelo65PorChave.
                                lista_sped_fiscal.Remove(r);
                                encontrado = "Sim";
                                break;
                            }
                        }
                    }
                }

                // These copies run after the matching block, so data_emissao and data_entrada end
                // up with the XML item's values; only situacao and operacao keep what the SPED
                // match set.
                xmlNFe.numero = item.numero;
                xmlNFe.data_emissao = item.data_emissao;
                xmlNFe.data_entrada = item.data_entrada;
                xmlNFe.nItem = item.nItem;
                xmlNFe.cod_produto_xml = item.cod_produto_xml;
                xmlNFe.quantidade = item.quantidade;
                xmlNFe.unidade = item.unidade;
                xmlNFe.descricao = item.descricao;
                xmlNFe.chave = item.chave;
                xmlNFe.codigo_barra = item.codigo_barra;
                xmlNFe.ncm = item.ncm;
                xmlNFe.cest = item.cest;
                xmlNFe.cfop = item.cfop;
                xmlNFe.cst = item.cst;
                xmlNFe.valor = item.valor;
                xmlNFe.icms = item.icms;
                xmlNFe.icms_st = item.icms_st;
                xmlNFe.cst_pis_cofins = item.CST_PIS;
                xmlNFe.CST_PIS = item.CST_PIS;
                xmlNFe.vPIS = item.vPIS;
                xmlNFe.CST_COFINS = item.CST_COFINS;
                xmlNFe.vCOFINS = item.vCOFINS;
                xmlNFe.cnpj_referencia = item.cnpj_referencia;
                xmlNFe.cnpj_emitente = item.cnpj_emitente;
                xmlNFe.razao = item.razao;
                xmlNFe.inscricao_estadual = item.inscricao_estadual;
                xmlNFe.uf = item.uf;
                xmlNFe.modelo = item.modelo;
                xmlNFe.serie = item.serie;
                xmlNFe.base_icms = item.base_icms;
                xmlNFe.aliq_icms = item.aliq_icms;
                xmlNFe.ipi = item.ipi;
                xmlNFe.frete = item.frete;
                xmlNFe.seguro = item.seguro;
                xmlNFe.outras = item.outras;
                xmlNFe.desconto = item.desconto;
                xmlNFe.total = item.total;


                xmlNFe.aliq_PIS = item.aliq_PIS;
                xmlNFe.base_PIS = item.base_PIS;
                xmlNFe.aliq_COFINS = item.aliq_COFINS;
                xmlNFe.base_COFINS = item.base_COFINS;
                xmlNFe.aliq_SN = item.aliq_SN;
                xmlNFe.icms_SN = item.icms_SN;


                // An NF-e access key embeds the issuer's CNPJ, so a substring test on the key
                // keeps notes related to the audited company; a model of 65 fills
                // lista_XML_planilha and 55 fills lista_XML_planilha_55, and other models go into
                // neither.
                if (item.modelo == 65 && item.chave.Contains(Cnpj_auditoria))
                {
                    dataAccess.lista_XML_planilha.Add(xmlNFe);
                }
                if (item.modelo == 55 && item.chave.Contains(Cnpj_auditoria))
                {
                    dataAccess.lista_XML_planilha_55.Add(xmlNFe);
                }
             
            }

            // Fechar formulário de informações
            mensagem.Close();
        }

        /// <summary>
        /// Appends to lista_Historico_de_lancamentos_sped without clearing it, so repeated calls
        /// add up; only the 0150 and 0200 lookup lists are reset here, and every record added is
        /// tagged with sped_para_auditar.
        /// </summary>
        public void ImportacaoSpedFiscal_transmitido_auditar(string caminho, string sped_para_auditar)
        {
            Application.DoEvents();

            // Files whose 0000 start date falls outside 1 Jan 2023 through 31 Dec 2025, inclusive,
            // are not read past that record.
            InicialDOT = new DateTime(2023, 1, 1);
            FinalDOT = new DateTime(2025, 12, 31);

            

            dataAccess.lista_Bloco0150_F.Clear();
            productBlocks.Clear();

            // A missing file only shows a warning and leaves all lists as they were, apart from
            // the two cleared above.
            if (System.IO.File.Exists(caminho))
            {
                try
                {
                    using (StreamReader inputStream = new StreamReader(caminho, Encoding.Default))
                    {
                        string inputLine;

                        String cnpj_empresa = "";
                        String nome_empresa = "";
                        String razao_0000 = "";
                        String cod_participante_c100 = "";
                        String bloco_c = "";
                        String modelo_c100 = "";
                        String serie_c100 = "";
                        String numero_c100 = "";
                        String chave_c100 = "";
                        String situacao_c100 = "";
                        String valor_c100 = "";
                        String data_documento_c100 = "";
                        String data_entrada_c100 = "";
                        String a_bloco = "";


                        Double declarante_cod = 0;
                        DateTime data = DateTime.Now;
                        DateTime data2 = DateTime.Now;
                        // Records depend on one another in file order: 0150 and 0200 lines must
                        // come before the C170 lines that look them up, and each C170 uses the
                        // header of the last C100 above it.
                        while ((inputLine = inputStream.ReadLine()) != null)
                        {
                            Application.DoEvents();
                            // SPED lines start and end with '|', so fields[0] is empty and
                            // fields[1] is the record type; for example "|C100|0|1|..." gives
                            // "C100" at index 1.
                            string[] fields = inputLine.Split('|');

                            // Lines with fewer than four fields are skipped before fields[1] is
                            // read, so short or blank lines cannot throw here.
                            if (fields.Length < 4)
                            {
                                Application.DoEvents();
                                continue; // Ignora linhas incompletas
                            }

                            String tipo = fields[1];

                            if (tipo == "0000")
                            {
                                try
                                {
                                    // The start date is read as ddMMyyyy, for example "01032024"
                                    // as 1 Mar 2024; if parsing or the lookup fails, a message is
                                    // shown and data keeps its earlier value, at first the time
                                    // the method began.
                                    data = DateTime.ParseExact(fields[4], "ddMMyyyy", null);
                                    nome_empresa = fields[6];
                                    cnpj_empresa = fields[7];
                                    foreach (W_classes.minhareceita.Empresa empresas in dataAccess.listaEmpresas)
                                    {
                                        if (empresas.Cnpj == cnpj_empresa)
                                        {
                                            declarante_cod = empresas.id_sistema_interno;
                                            razao_0000 = empresas.RazaoSocial;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    System.Windows.Forms.MessageBox.Show("Erro ao inserir a Data no Banco de dados do SPED FISICO modelo 0000 REG", "Aviso");
                                }

                                // The break leaves the while loop and not just this record, so an
                                // out-of-range period ends the import of the whole file.
                                if (data >= InicialDOT && data <= FinalDOT)
                                {

                                }
                                else
                                {
                                    break;
                                }

                                // A declarant code of 1478 from listaEmpresas also stops the
                                // reading of the file at this point.
                                if (declarante_cod == 1478)
                                {
                                    break;
                                }
                            }

                            if (tipo == "0150")
                            {
                                
                                if (fields.Length < 8)
                                {
                                    Application.DoEvents();
                                    continue; // Ignora linhas incompletas
                                }
                                Acesso_dados.Bloco0150_F bloco_0150 = new Acesso_dados.Bloco0150_F();
                                bloco_0150.codigo_0150_F = fields[2];
                                bloco_0150.razao_0150_F = fields[3];
                                // When field 5 is empty, field 6 is used instead, so participants
                                // without a CNPJ keep the next field's value under cnpj_0150_F.
                                bloco_0150.cnpj_0150_F = fields[5];
                                if (bloco_0150.cnpj_0150_F == "")
                                {
                                    bloco_0150.cnpj_0150_F = fields[6];
                                }
                                bloco_0150.inscricao_0150_F = fields[7];
                                bloco_0150.codmunicipio_0150_F = fields[8];



                                dataAccess.lista_Bloco0150_F.Add(bloco_0150);
                               
                            }




                            if (tipo == "0200")
                            {
                               
                                bloco0200 b = new bloco0200();
                                // Whitespace is stripped only when what remains is all digits: "
                                // 123 45" is stored as "12345", while "AB 1" keeps its spaces;
                                // C170 lines must carry the code in that stored form to find their
                                // product.
                                string codigoproduto = System.Text.RegularExpressions.Regex.Replace(fields[2], @"\s", "");
                                if (System.Text.RegularExpressions.Regex.IsMatch(codigoproduto, @"^[0-9]+$"))
                                {

                                    b.codigoproduto0200 = codigoproduto;
                                }
                                else
                                {
                                    b.codigoproduto0200 = fields[2];
                                }
                                b.descricaoproduto0200 = fields[3];

                                b.codbarraproduto0200 = fields[4];
                                b.ncmproduto0200 = fields[8];
                                b.cest0200 = fields[13];
                                b.unidade0200 = fields[6];
                                b.quantidade0220 = 1;
                                b.TIPO_ITEM = fields[7];
                                productBlocks.Add(b);
                                // Fields 8 and 13 are read here, so a 0200 line with fewer than 14
                                // fields throws and ends the import through the outer catch.
                                a_bloco = fields[2];
                                
                            }



                            if (tipo == "C100")
                            {
                                // These values are held until the next C100 and are shared by all
                                // of its C170 item lines.
                                modelo_c100 = fields[5];
                                numero_c100 = fields[8];
                                chave_c100 = fields[9];
                                valor_c100 = fields[16];
                                data_documento_c100 = fields[10];
                                data_entrada_c100 = fields[11];

                                // An empty entry date falls back to the document date, so C170
                                // items always get a date string to parse.
                                if (data_entrada_c100 == "")
                                {
                                    data_entrada_c100 = fields[10];
                                }
                                situacao_c100 = fields[6];
                                // The participant code, compared with the 0150 codes below.
                                cod_participante_c100 = fields[4];
                                serie_c100 = fields[7];
                               
                                bloco_c = "Não";
                            }



                            // Each item line becomes one history record that joins the current
                            // C100 header, the participant from 0150 and the product from 0200.
                            if (tipo == "C170")
                            {
                                bloco_c = "Sim";
                                Historico_de_lancamentos_sped notas = new Historico_de_lancamentos_sped();

                                notas.sped_para_auditar = sped_para_auditar;
                                notas.referencia_mes = data;
                                notas.empresa = nome_empresa;
                                notas.modelo_sped = modelo_c100;
                                notas.codigo_declarante = declarante_cod;
                                notas.nome_declarante = razao_0000;
                                notas.cnpj_declarante = cnpj_empresa;
                                notas.serie = serie_c100;

                                notas.numero = Convert.ToDouble(numero_c100);

                                notas.codigo_item = fields[3];
                                  
                                // The first 0150 whose code equals the C100 participant code is
                                // used; if none matches, the supplier fields stay unset.
                                foreach (Acesso_dados.Bloco0150_F bloco_0150F in dataAccess.lista_Bloco0150_F)
                                {

                                    if (bloco_0150F.codigo_0150_F == cod_participante_c100)
                                    {
                                        notas.cnpj_fornecedor = bloco_0150F.cnpj_0150_F;
                                        notas.nome_fornecedor = bloco_0150F.razao_0150_F;
                                        notas.ie_fornecedor = bloco_0150F.inscricao_0150_F;

                                        try
                                        {
                                            // The first two digits of the municipality code are
                                            // passed to ufestado to get the state; any failure
                                            // here or in the city lookup is ignored, so the record
                                            // keeps the supplier data already set.
                                            notas.ibge_fornecedor = xmlMonitor.ufestado(bloco_0150F.codmunicipio_0150_F.Substring(0, 2));

                                            var cidade = cityLookup.Find(bloco_0150F.codmunicipio_0150_F);

                                            notas.cidade = cidade.Value.Name;
                                        }
                                        catch (Exception)
                                        {

                                        }


                                        break;
                                    }
                                }

                                // An unparsable entry date is ignored and leaves data_entrada
                                // unset instead of dropping the item.
                                try
                                {
                                    notas.data_entrada = DateTime.ParseExact(data_entrada_c100, "ddMMyyyy", null);
                                }
                                catch (Exception)
                                {

                                   
                                }

                                notas.chave = chave_c100;

                                notas.unidade = fields[6];

                                notas.quantidade = Convert.ToDouble(fields[5]);

                                // A linear search over productBlocks; the first matching code
                                // wins, and with no match the description, NCM, CEST and barcode
                                // stay unset.
                                foreach (bloco0200 bloco200 in productBlocks)
                                {
                                    if (bloco200.codigoproduto0200 == fields[3])
                                    {
                                        notas.descricao = bloco200.descricaoproduto0200;

                                        notas.ncm = bloco200.ncmproduto0200;
                                        notas.cest = bloco200.cest0200;
                                        notas.codigo_barra = bloco200.codbarraproduto0200;
                                        break;
                                    }
                                }

                                notas.cst = fields[10];
                                notas.cfop = fields[11];


                                // Optional amounts default to 0 when their field is empty; a field
                                // that is present but not numeric throws and ends the import.
                                notas.valor = 0;
                                if (fields[7] != "")
                                {
                                    notas.valor = Convert.ToDouble(fields[7]);
                                }


                                notas.desconto = 0;
                                if (fields[8] != "")
                                {
                                    notas.desconto = Convert.ToDouble(fields[8]);
                                }

                                notas.baseCalculo = 0;
                                if (fields[13] != "")
                                {
                                    notas.baseCalculo = Convert.ToDouble(fields[13]);
                                }

                                notas.valor_icms = 0;
                                if (fields[15] != "")
                                {
                                    notas.valor_icms = Convert.ToDouble(fields[15]);
                                }


                                notas.aliquota = fields[14];

                                // Items with CFOP 3949, 5949, 5551 or 6551 are read but not added
                                // to the history list.
                                if (notas.cfop != "3949" && notas.cfop != "5949" && notas.cfop != "5551" && notas.cfop != "6551")
                                {
                                    lista_Historico_de_lancamentos_sped.Add(notas);
                                }
                             
                            }

                            // DoEvents is called on every line so that the form keeps painting
                            // during a long import on the UI thread.
                            Application.DoEvents();
                        }
            
                    }
                }
                catch (Exception erro)
                {
                    // Any unexpected error ends the import but keeps the records already added,
                    // and the message includes the exception text and stack trace.
                    string informacao = "Erro ao importar arquivo de modelo 0000,  Arquivo sendo importado: " + erro.Message + " Stack Trace: " + erro.StackTrace;
                    MessageBox.Show(informacao, "Erro Crítico", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // The message shows the full path that was checked, so the user can see which file
                // was expected.
                MessageBox.Show("O arquivo: " + caminho + " não foi localizado, verifique se o arquivo está na pasta correta", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
