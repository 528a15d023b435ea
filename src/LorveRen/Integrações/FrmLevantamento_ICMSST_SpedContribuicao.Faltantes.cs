using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using LorveRen.W_classes;

namespace LorveRen.Integrações
{
    /// <summary>
    /// Members the form's pieces use that no piece of the first commit declares, written from their
    /// callers with only what those callers read.
    /// </summary>
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {
        // Period of the contribution file being reprocessed; ReprocessarOarquivo sets both from
        // the 0000 record and the spreadsheet and file names read them.
        private DateTime date_ini_speds = DateTime.Now;
        private DateTime date_fim_speds = DateTime.Now;

        /// <summary>
        /// Looks the product up in this form's SEFAZ-ES portaria table (sefaz, loaded by the
        /// caller), the same lookup FrmAuditor_Sped_fiscal uses.
        /// </summary>
        public (double mva, string descricao) Verificar_Produto_se_ST(string descricao, string ncm, string cest, string aliquota)
        {
            return sefaz.Verificar_Produto_se_ST(descricao, ncm, cest, aliquota);
        }

        /// <summary>
        /// Reads every NF-e XML under caminho (subfolders included) into acesso_dados.lista_Movimento_XML,
        /// one entry per item (det), with the fields the audit and the reprocessing read. Model 65
        /// documents are read only when lerModelo65 is true. A file that cannot be read is skipped.
        /// </summary>
        public void LerArquivosXmlNFeModelo55(string caminho, bool lerModelo65)
        {
            // GetFiles runs outside the try. A missing folder or an unreadable subfolder therefore
            // throws out of this method instead of being skipped.
            foreach (FileInfo arquivo in new DirectoryInfo(caminho).GetFiles("*.xml", SearchOption.AllDirectories))
            {
                try
                {
                    XmlDocument documento = new XmlDocument();
                    documento.Load(arquivo.FullName);
                    XmlNamespaceManager ns = new XmlNamespaceManager(documento.NameTable);
                    // Only elements in the NF-e namespace match. The descendant search finds
                    // infNFe whether it sits at the root or inside a wrapper, and a file without
                    // it is skipped.
                    ns.AddNamespace("nf", "http://www.portalfiscal.inf.br/nfe");
                    XmlNode inf = documento.SelectSingleNode("//nf:infNFe", ns);
                    if (inf == null)
                    {
                        continue;
                    }
                    // A missing or unparsable mod reads as 0. That passes the model 65 filter and
                    // is stored as model 0.
                    int modelo = (int)Numero(inf, "nf:ide/nf:mod", ns);
                    if (modelo == 65 && !lerModelo65)
                    {
                        continue;
                    }
                    // The Id attribute carries the key prefixed with "NFe". A missing Id leaves
                    // the key empty.
                    string chave = inf.Attributes?["Id"]?.Value?.Replace("NFe", "") ?? "";
                    DateTime emissao;
                    // A dhEmi that fails to parse leaves emissao at DateTime.MinValue. One with a
                    // UTC offset is converted to local time, so the date can move across midnight.
                    DateTime.TryParse(Texto(inf, "nf:ide/nf:dhEmi", ns), CultureInfo.InvariantCulture, DateTimeStyles.None, out emissao);

                    // Invoice-level fields are repeated on every item entry. An invoice with no
                    // det adds nothing.
                    foreach (XmlNode det in inf.SelectNodes("nf:det", ns))
                    {
                        Acesso_dados.Movimento_XML movimento = new Acesso_dados.Movimento_XML();
                        movimento.modelo = modelo;
                        movimento.chave = chave;
                        movimento.EMISSAO = emissao;
                        movimento.cnpj_referencia = Cnpj_auditoria;
                        movimento.CNPJ_emitente = Texto(inf, "nf:emit/nf:CNPJ", ns);
                        movimento.CNPJ_destinatario = Texto(inf, "nf:dest/nf:CNPJ", ns);
                        movimento.xNome = Texto(inf, "nf:emit/nf:xNome", ns);
                        movimento.UF = Texto(inf, "nf:emit/nf:enderEmit/nf:UF", ns);
                        movimento.NUMERO_NF = (int)Numero(inf, "nf:ide/nf:nNF", ns);
                        movimento.SERIE = (int)Numero(inf, "nf:ide/nf:serie", ns);
                        movimento.nItem = det.Attributes?["nItem"]?.Value ?? "";
                        movimento.cProd = Texto(det, "nf:prod/nf:cProd", ns);
                        movimento.cEAN = Texto(det, "nf:prod/nf:cEAN", ns);
                        movimento.cEANTrib = Texto(det, "nf:prod/nf:cEANTrib", ns);
                        movimento.xProd = Texto(det, "nf:prod/nf:xProd", ns);
                        movimento.NCM = Texto(det, "nf:prod/nf:NCM", ns);
                        movimento.CEST = Texto(det, "nf:prod/nf:CEST", ns);
                        movimento.CFOP = Texto(det, "nf:prod/nf:CFOP", ns);
                        movimento.uCom = Texto(det, "nf:prod/nf:uCom", ns);
                        movimento.qCom = Texto(det, "nf:prod/nf:qCom", ns);
                        movimento.vUnCom = Numero(det, "nf:prod/nf:vUnCom", ns);
                        movimento.uTrib = Texto(det, "nf:prod/nf:uTrib", ns);
                        movimento.qTrib = Numero(det, "nf:prod/nf:qTrib", ns);
                        movimento.vUnTrib = Numero(det, "nf:prod/nf:vUnTrib", ns);
                        movimento.vProd = Numero(det, "nf:prod/nf:vProd", ns);
                        movimento.vFrete = Numero(det, "nf:prod/nf:vFrete", ns);
                        movimento.vSeg = Numero(det, "nf:prod/nf:vSeg", ns);
                        movimento.vDesc = Numero(det, "nf:prod/nf:vDesc", ns);
                        movimento.vOutro = Numero(det, "nf:prod/nf:vOutro", ns);
                        // The wildcard matches whichever ICMS group the item has. Regular items
                        // carry CST and Simples Nacional items carry CSOSN, so concatenating
                        // yields the one present, or "" if neither is.
                        movimento.CST_icms = Texto(det, "nf:imposto/nf:ICMS/*/nf:CST", ns) + Texto(det, "nf:imposto/nf:ICMS/*/nf:CSOSN", ns);
                        movimento.vBC_icms = Numero(det, "nf:imposto/nf:ICMS/*/nf:vBC", ns);
                        movimento.pICMS = Numero(det, "nf:imposto/nf:ICMS/*/nf:pICMS", ns);
                        movimento.vICMS = Numero(det, "nf:imposto/nf:ICMS/*/nf:vICMS", ns);
                        movimento.vBCST = Numero(det, "nf:imposto/nf:ICMS/*/nf:vBCST", ns);
                        movimento.pICMSST = Numero(det, "nf:imposto/nf:ICMS/*/nf:pICMSST", ns);
                        movimento.vICMSST = Numero(det, "nf:imposto/nf:ICMS/*/nf:vICMSST", ns);
                        movimento.vBCFCPST = Numero(det, "nf:imposto/nf:ICMS/*/nf:vBCFCPST", ns);
                        movimento.pFCPST = Numero(det, "nf:imposto/nf:ICMS/*/nf:pFCPST", ns);
                        movimento.vFCPST = Numero(det, "nf:imposto/nf:ICMS/*/nf:vFCPST", ns);
                        movimento.vIpi = Numero(det, "nf:imposto/nf:IPI/nf:IPITrib/nf:vIPI", ns);
                        movimento.CST_PIS = Texto(det, "nf:imposto/nf:PIS/*/nf:CST", ns);
                        movimento.vBC_PIS = Numero(det, "nf:imposto/nf:PIS/*/nf:vBC", ns);
                        movimento.pPIS = Numero(det, "nf:imposto/nf:PIS/*/nf:pPIS", ns);
                        movimento.vPIS = Numero(det, "nf:imposto/nf:PIS/*/nf:vPIS", ns);
                        movimento.CST_COFINS = Texto(det, "nf:imposto/nf:COFINS/*/nf:CST", ns);
                        movimento.vBC_COFINS = Numero(det, "nf:imposto/nf:COFINS/*/nf:vBC", ns);
                        movimento.pCOFINS = Numero(det, "nf:imposto/nf:COFINS/*/nf:pCOFINS", ns);
                        movimento.vCOFINS = Numero(det, "nf:imposto/nf:COFINS/*/nf:vCOFINS", ns);
                        // Entries already added from a file that fails partway stay in the list.
                        // Only the rest of that file is skipped.
                        acesso_dados.lista_Movimento_XML.Add(movimento);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private static string Texto(XmlNode no, string caminho, XmlNamespaceManager ns)
        {
            return no.SelectSingleNode(caminho, ns)?.InnerText ?? "";
        }

        private static double Numero(XmlNode no, string caminho, XmlNamespaceManager ns)
        {
            double valor;
            // Invariant culture expects a dot as the decimal separator, as the XML uses. A missing
            // node, empty text or a comma value yields 0.
            double.TryParse(Texto(no, caminho, ns), NumberStyles.Float, CultureInfo.InvariantCulture, out valor);
            return valor;
        }

        /// <summary>
        /// Writes the "notes to post" PDF: one line per invoice key listed in lista_Xmlfaltante, laid out by the
        /// page header and footer helpers of this form, in the client's period folder under local.
        /// </summary>
        public void gerarPDF()
        {
            // The folder is local\code_CNPJ_name\yyyy\MM, taken from the period start. The client
            // name goes into the path as typed, so characters invalid in paths make this throw.
            // CreateDirectory does nothing if the folder already exists.
            string pasta = Path.Combine(local, txt_cod_cliente.Text + "_" + Cnpj_auditoria + "_" + txtRazaoSocial.Text, date_ini_speds.ToString("yyyy"), date_ini_speds.ToString("MM"));
            Directory.CreateDirectory(pasta);

            Pagina_relatorio d = new Pagina_relatorio();
            d.Documento = new PdfSharp.Pdf.PdfDocument();
            d.x2 = 40;
            d.y2 = 40;
            d.altura_pagina = 842;
            d.Nome_da_empresa = txtRazaoSocial.Text;
            d.Cnpj_da_empresa = Cnpj_auditoria;
            d.Titulo_Item = new PdfSharp.Drawing.XFont("Arial", 14, PdfSharp.Drawing.XFontStyleEx.Bold);
            d.Documento_Titulo = new PdfSharp.Drawing.XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Bold);
            d.Titulo_Item_Fonte = new PdfSharp.Drawing.XFont("Arial", 10, PdfSharp.Drawing.XFontStyleEx.Bold);
            d.Rodape_Fonte = new PdfSharp.Drawing.XFont("Arial", 8, PdfSharp.Drawing.XFontStyleEx.Regular);

            Nova_pagina_com_cabecalho(ref d);
            foreach (Xmlfaltante nota in lista_Xmlfaltante)
            {
                // With y2 40 and altura_pagina 842, rows start at 163 and a break comes once the
                // cursor passes 782. That fits 52 rows of 12 points per page (163 to 775), clear
                // of the footer rule at 792.
                if (d.posicao_e > d.altura_pagina - 60)
                {
                    Rodape_pagina(ref d);
                    Nova_pagina_com_cabecalho(ref d);
                }
                // These x positions match the headings for Nº, Data, Chave Eletrônica and Mod.
                d.Pagina_graphics.DrawString(nota.Numero.ToString(), d.Rodape_Fonte, PdfSharp.Drawing.XBrushes.Black, 30, d.posicao_e);
                d.Pagina_graphics.DrawString(nota.Ent_Sai.ToString("dd/MM/yyyy"), d.Rodape_Fonte, PdfSharp.Drawing.XBrushes.Black, 60, d.posicao_e);
                d.Pagina_graphics.DrawString(nota.Chave_NFe ?? "", d.Rodape_Fonte, PdfSharp.Drawing.XBrushes.Black, 380, d.posicao_e);
                d.Pagina_graphics.DrawString(nota.Modelo ?? "", d.Rodape_Fonte, PdfSharp.Drawing.XBrushes.Black, 480, d.posicao_e);
                d.posicao_e += 12;
            }
            // Closes the last page. An empty list still yields one page with header and footer.
            Rodape_pagina(ref d);

            // The file name is startdate_enddate_CNPJ.pdf with dates as yyyyMMdd. Until the period
            // is set, both fields hold the time the form was created.
            d.Documento.Save(Path.Combine(pasta, date_ini_speds.ToString("yyyyMMdd") + "_" + date_fim_speds.ToString("yyyyMMdd") + "_" + Cnpj_auditoria + ".pdf"));
        }
    }
}
