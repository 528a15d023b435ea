/*
 * Builds one PDF of service-invoice summaries, one A4 page per record in lista_XML_servico2, and
 * saves it into the folder typed in FileNameTextBox. Each page is drawn top to bottom with a
 * running y cursor, and local helpers draw separators, section bars and label/value pairs at
 * whatever y holds when they run. The order of the drawing steps therefore fixes the layout. A
 * separate click handler requires a company name, clears both record lists, lets the user pick one
 * XML file or a folder, and passes the chosen path to the reader. When reading produced records,
 * it runs the spreadsheet and output steps.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;

namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        /// <summary>
        /// The PDF is only saved if at least one page was added. A record whose drawing throws
        /// still leaves its partly drawn page in the document, because AddPage runs before any
        /// drawing.
        /// </summary>
        public void GerarDanfeNfseModelo()
        {
            // One document collects every record's page. It is written to disk once, after the
            // loop.
            PdfDocument pdf = new PdfDocument();
            pdf.Info.Title = "DANFE NFSe Nacional";

            // Each record gets its own page. An error is reported per record and the loop goes on
            // to the next one.
            foreach (XML_servico xml in lista_XML_servico2)
            {
                try
                {
                    // The page size is set before XGraphics is created, so the drawing surface
                    // uses A4 dimensions.
                    var page = pdf.AddPage();
                    page.Size = PdfSharp.PageSize.A4;
                    XGraphics gfx = XGraphics.FromPdfPage(page);

                    // Fonts are built again for each page. The 7-point regular and bold pair
                    // serves most label/value fields.
                    XFont valueFont = new XFont("Arial", 7, XFontStyle.Regular);
                    XFont labelFont = new XFont("Arial", 7, XFontStyle.Bold);
                    XFont fTitle = new XFont("Arial", 10, XFontStyle.Bold);
                    XFont fValue = new XFont("Arial", 8, XFontStyle.Bold);
                    XFont fSmall = new XFont("Arial", 6, XFontStyle.Regular);
                    XFont fSmallBold = new XFont("Arial", 6, XFontStyle.Bold);

                    // All horizontal positions come from the page width. For a page 595 points
                    // wide, usableW = 595 - 2 × 7.84 = 579.32.
                    double pW = page.Width;
                    double pH = page.Height;
                    double margin = 7.84;
                    double usableW = pW - margin * 2;

                    XPen borderPen = new XPen(XColors.Black, 1);
                    XPen thinPen = new XPen(XColors.Black, 0.5);
                    gfx.DrawRectangle(borderPen, margin, margin, usableW, pH - margin * 2);

                    // y is the single vertical cursor for the page. The lambdas below capture it,
                    // so they read and change the same variable as the main body.
                    double y = margin;

                    // Helper to draw a horizontal separator line
                    Action DrawSeparator = () =>
                    {
                        gfx.DrawLine(thinPen, margin, y, pW - margin, y);
                    };

                    // Helper to draw section label bar
                    Action<string> DrawHeaderBar = text =>
                    {
                        // A bar takes 13 points in all. From y = 100, lines go at 101 and 112, the
                        // text baseline is at 109, and y ends at 113.
                        y += 1;
                        DrawSeparator();
                        double tx = margin + 2;
                        gfx.DrawString(text, labelFont, XBrushes.Black, tx, y + 8);
                        y += 11;
                        DrawSeparator();
                        y += 1;
                    };

                    // Helper to draw label+value box
                    void DrawLabelValue(string label, string value, double x, double curY, double w)
                    {
                        // The label baseline is 8 below curY and the value baseline 18 below.
                        // Callers advance y by 20 or 22 per row to clear both lines. A null value
                        // prints as empty.
                        gfx.DrawString(label, labelFont, XBrushes.Black, x, curY + 8);
                        gfx.DrawString(value ?? "", valueFont, XBrushes.Black, x, curY + 18);
                    }

                    // === CABEÇALHO ===
                    double logoW = 34.68;
                    // The logo width (34.68) is later used as the height of the whole header band,
                    // when y is advanced by it.
                    double logoX = margin + 2;

                    // NFSe logo text
                    gfx.DrawString("NFS-e", new XFont("Arial", 14, XFontStyle.Bold), XBrushes.Black,
                        new XRect(logoX, y + 4, 40, 20), XStringFormats.TopLeft);
                    gfx.DrawString("v1", new XFont("Arial", 10, XFontStyle.Bold), XBrushes.DarkGray,
                        new XRect(logoX + 30, y + 8, 15, 12), XStringFormats.TopLeft);
                    // Two short lines from the string table sit under the logo text, at offsets 18
                    // and 25 from the band's top.
                    gfx.DrawString(Resources.StringTable.CachedString1117(), fSmall, XBrushes.Black,
                        new XRect(logoX, y + 18, 70, 8), XStringFormats.TopLeft);
                    gfx.DrawString(Resources.StringTable.CachedString1118(), fSmall, XBrushes.Black,
                        new XRect(logoX, y + 25, 70, 8), XStringFormats.TopLeft);

                    // Center title
                    gfx.DrawString("DANFSe v1.0", fTitle, XBrushes.Black,
                        new XRect(80, y + 4, 360, 14), XStringFormats.TopCenter);
                    gfx.DrawString("Documento Auxiliar da NFS-e", fValue, XBrushes.Black,
                        new XRect(80, y + 18, 360, 10), XStringFormats.TopCenter);

                    // Right box - chave/local/data emissao
                    double rx = pW - margin - 120;
                    // The right-hand block is 120 points wide, ending at the right margin.
                    gfx.DrawString("Chave de Acesso da NFS-e", fSmall, XBrushes.Black,
                        new XRect(rx, y + 2, 120, 8), XStringFormats.TopLeft);
                    gfx.DrawString(xml.local_da_prestacao ?? "", fSmall, XBrushes.Black,
                        new XRect(rx, y + 9, 120, 8), XStringFormats.TopLeft);
                    gfx.DrawString("Data/Hora Emissão da NFS-e", fSmall, XBrushes.Black,
                        new XRect(rx, y + 16, 120, 8), XStringFormats.TopLeft);

                    // This steps past the header band and draws the first full-width separator.
                    // One point of gap follows, so the next row does not touch the line.
                    y += logoW;
                    DrawSeparator();
                    y += 1;

                    // === CHAVE DE ACESSO ===
                    double kx = margin + 2;
                    // The access key value goes on the left, while a 6-point caption stack sits
                    // 130 points in from the right margin. The block takes 32 points.
                    gfx.DrawString("Chave de Acesso da NFS-e", labelFont, XBrushes.Black, kx, y + 8);
                    gfx.DrawString(xml.chaveacesso ?? "", valueFont, XBrushes.Black, kx, y + 18);
                    double rx2 = pW - margin - 130;
                    gfx.DrawString("Número da NFS-e", fSmall, XBrushes.Black, rx2, y + 8);
                    gfx.DrawString("Competência da NFS-e", fSmall, XBrushes.Black, rx2, y + 15);
                    gfx.DrawString("Data/Hora de Emissão da NFS-e", fSmall, XBrushes.Black, rx2, y + 22);
                    y += 32;

                    // NUMERO / COMPETENCIA / DATA EMISSAO row
                    double c1 = margin + 2;
                    // The columns start at 0%, 20% and 42% of the usable width. With usableW =
                    // 579.32, c2 ≈ 125.7 and c3 ≈ 253.1.
                    double c2 = margin + 2 + usableW * 0.20;
                    double c3 = margin + 2 + usableW * 0.42;
                    double cw = usableW * 0.20;
                    DrawLabelValue("Número da NFS-e", xml.numero ?? "", c1, y, cw);
                    // Both DateTime values are printed in day/month/year order. An unset value
                    // prints as 01/01/0001.
                    DrawLabelValue("Competência da NFS-e", xml.competencia.ToString("dd/MM/yyyy"), c2, y, cw + 30);
                    DrawLabelValue("Data/Hora de Emissão da NFS-e", xml.data_protocolo.ToString("dd/MM/yyyy HH:mm:ss"), c3, y, cw + 50);
                    y += 22;

                    // NUMERO DPS / SERIE / DATA EMISSAO DPS
                    DrawLabelValue("Número da DPS", xml.numeroDPS ?? "", c1, y, cw);
                    DrawLabelValue("Série da DPS", xml.serieDPS ?? "", c2, y, cw);
                    // A DateTime equal to default is shown as blank rather than 01/01/0001
                    // 00:00:00.
                    DrawLabelValue("Data e Hora da Emissão da DPS", xml.dataEmissaoDPS != default ? xml.dataEmissaoDPS.ToString("dd/MM/yyyy HH:mm:ss") : "", c3, y, cw + 50);
                    y += 22;

                    // === EMITENTE DA NFSe ===
                    DrawSeparator();
                    y += 1;
                    // After the bar, a sub-caption line takes 11 more points and then gets its own
                    // separator.
                    DrawHeaderBar("EMITENTE DA NFS-e");
                    gfx.DrawString("Prestador / Fornecedor", valueFont, XBrushes.Black, margin + 2, y + 8);
                    y += 11;
                    DrawSeparator();
                    y += 1;

                    // The issuer and recipient grids use three columns at 0%, 33% and 66% of the
                    // usable width.
                    double hCol2 = margin + 2 + usableW * 0.33;
                    double hCol3 = margin + 2 + usableW * 0.66;

                    DrawLabelValue("CNPJ / CPF / NIF", xml.cnpj_emitente ?? "", c1, y, usableW * 0.32);
                    DrawLabelValue("Inscrição Municipal", xml.im_emitente ?? "", hCol2, y, usableW * 0.32);
                    DrawLabelValue("Telefone", xml.fone_emitente ?? "", hCol3, y, usableW * 0.32);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("Nome / Nome Empresarial", xml.nome_emitente ?? "", c1, y, usableW * 0.5);
                    DrawLabelValue("E-mail", xml.email_emitente ?? "", hCol2, y, usableW * 0.5);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("Endereço", xml.endereco_emitente ?? "", c1, y, usableW * 0.65);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("Município", xml.municipio_emitente ?? "", c1, y, usableW * 0.5);
                    DrawLabelValue("CEP", xml.cep_emitente ?? "", hCol2, y, usableW * 0.3);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    // A null Simples Nacional status falls back to a fixed non-optant text instead
                    // of blank.
                    DrawLabelValue("Simples Nacional na Data de Competência:", xml.simplesNacional ?? "Não Optante Simples Nacional", c1, y, usableW * 0.5);
                    DrawLabelValue("Regime de Apuração SN:", xml.regimeApuracao ?? "", hCol2, y, usableW * 0.5);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    // === TOMADOR DO SERVIÇO ===
                    DrawHeaderBar("TOMADOR DO SERVIÇO");

                    // The recipient block repeats the issuer block's geometry and row heights
                    // exactly, so both sections take the same height.
                    DrawLabelValue("CNPJ / CPF / NIF", xml.cnpj_tomador ?? "", c1, y, usableW * 0.32);
                    DrawLabelValue("Inscrição Municipal", xml.im_tomador ?? "", hCol2, y, usableW * 0.32);
                    DrawLabelValue("Telefone", xml.fone_tomador ?? "", hCol3, y, usableW * 0.32);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("Nome / Nome Empresarial", xml.nome_tomador ?? "", c1, y, usableW * 0.5);
                    DrawLabelValue("E-mail", xml.email_tomador ?? "", hCol2, y, usableW * 0.5);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("Endereço", xml.endereco_tomador ?? "", c1, y, usableW * 0.65);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("Município", xml.municipio_tomador ?? "", c1, y, usableW * 0.5);
                    DrawLabelValue("CEP", xml.cep_tomador ?? "", hCol2, y, usableW * 0.3);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    // === INTERMEDIARIO ===
                    gfx.DrawString("--- INTERMEDIÁRIO ---", valueFont, XBrushes.Black, new XRect(margin, y + 1, usableW, 10), XStringFormats.TopCenter);
                    // The intermediary section is only a centred caption, with no data fields, and
                    // takes 10 points.
                    y += 9;
                    DrawSeparator();
                    y += 1;

                    // === SERVICOS PRESTADOS ===
                    DrawHeaderBar("SERVIÇOS PRESTADOS");

                    // The service and tax sections use four equal columns. With usableW = 579.32,
                    // t1 ≈ 144.83.
                    double t1 = usableW / 4.0;
                    double sc1 = margin + 2;
                    // sc1 keeps the 2-point inset, but sc2 to sc4 start exactly at multiples of t1
                    // from the margin.
                    double sc2 = margin + t1;
                    double sc3 = margin + t1 * 2;
                    double sc4 = margin + t1 * 3;

                    gfx.DrawString("Código de Tributação Nacional", labelFont, XBrushes.Black, sc1, y + 7);
                    gfx.DrawString("Código de Tributação Municipal", labelFont, XBrushes.Black, sc2, y + 7);
                    gfx.DrawString("Local da Prestação", labelFont, XBrushes.Black, sc3, y + 7);
                    gfx.DrawString("País da Prestação", labelFont, XBrushes.Black, sc4, y + 7);
                    y += 9;

                    // The national tax code goes through DrawWrappedText with its baseline 8 below
                    // y. The other three columns use 28-point-tall text rectangles, and y then
                    // advances 31.
                    DrawWrappedText(gfx, xml.codigo_de_tributacao_nacional, valueFont, sc1, y + 8, 27, 3);

                    gfx.DrawString(xml.codigoTribMunicipal ?? "", valueFont, XBrushes.Black, new XRect(sc2, y, t1 - 4, 28), XStringFormats.TopLeft);
                    // Plain concatenation turns a null part into empty text, so both parts null
                    // print as " - ".
                    gfx.DrawString(xml.local_da_prestacao + " - " + xml.UF_emitente, valueFont, XBrushes.Black, new XRect(sc3, y, t1 - 4, 28), XStringFormats.TopLeft);
                    gfx.DrawString(xml.paisPrestacao ?? "", valueFont, XBrushes.Black, new XRect(sc4, y, t1 - 4, 28), XStringFormats.TopLeft);
                    y += 30;
                    y += 1;

                    gfx.DrawString("Descrição do Serviço", labelFont, XBrushes.Black, margin + 2, y + 5);
                    y += 9;
                    // Turns XML character references left in the text into line breaks, drops
                    // "&#13;", then trims. The result is never null.
                    string descSvc = (xml.descricao_do_servico ?? "").Replace("&#xD;", "\n").Replace("&#13;", "").Replace("&#10;", "\n").Trim();
                    // XTextFormatter wraps the description to the usable width inside a
                    // 20-point-tall box. y then advances a fixed 22 whatever the text length.
                    new XTextFormatter(gfx).DrawString(descSvc ?? "", valueFont, XBrushes.Black, new XRect(margin + 2, y, usableW - 4, 20), XStringFormats.TopLeft);
                    y += 22;
                    DrawSeparator();
                    y += 1;

                    // === TRIBUTACAO E VALORES ===
                    DrawHeaderBar("TRIBUTAÇÃO E VALORES");

                    DrawLabelValue("Tributação do ISSQN", xml.tributacaoISSQN ?? "", sc1, y, t1 - 4);
                    DrawLabelValue("País do Resultado", xml.paisResultado ?? "", sc2, y, t1 - 4);
                    DrawLabelValue("Município de Incidência", xml.local_da_prestacao ?? "", sc3, y, t1 - 4);
                    DrawLabelValue("Regime Especial de Tributação", xml.regimeEspecial ?? "", sc4, y, t1 - 4);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("Tipo de Imunidade", xml.tipoImunidade ?? "", sc1, y, t1 - 4);
                    DrawLabelValue("Suspensão da Exigibilidade ISSQN", xml.suspensaoISSQN ?? "", sc2, y, t1 - 4);
                    DrawLabelValue("Número do Processo:", xml.numProcessoSuspensao ?? "", sc3, y, t1 - 4);
                    DrawLabelValue("Benefício Municipal", xml.beneficioMunicipal ?? "", sc4, y, t1 - 4);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    // "N2" with pt-BR gives a dot for thousands and a comma for decimals. For
                    // example, 1234.5 prints as "R$ 1.234,50".
                    DrawLabelValue("Valor do Serviço", "R$ " + xml.valor_do_servico.ToString("N2", new CultureInfo("pt-BR")), sc1, y, t1 - 4);
                    DrawLabelValue("Desconto Incondicionado", xml.descontoIncondicionado ?? "", sc2, y, t1 - 4);
                    DrawLabelValue("Total Dedução/Reduções", xml.totalDeducoes ?? "", sc3, y, t1 - 4);
                    DrawLabelValue("Cálculo do B.M.", xml.calculoBM ?? "", sc4, y, t1 - 4);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("BC ISSQN", "R$ " + xml.bcISSQN.ToString("N2", new CultureInfo("pt-BR")), sc1, y, t1 - 4);
                    // A null rate still prints the suffix, giving " %".
                    DrawLabelValue("Alíquota Aplicada", (xml.aliquota ?? "") + " %", sc2, y, t1 - 4);
                    // A null retention field shows a fixed "not withheld" text instead of blank.
                    DrawLabelValue("Retenção do ISSQN", xml.retencaoISSQN ?? "Não Retido", sc3, y, t1 - 4);
                    // String amounts are prefixed as-is, so a null field prints just "R$ ".
                    DrawLabelValue("ISSQN Apurado", "R$ " + (xml.issqn_apurado ?? ""), sc4, y, t1 - 4);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    // === TRIBUTACAO FEDERAL ===
                    DrawHeaderBar("TRIBUTAÇÃO FEDERAL");

                    // These federal amounts are strings, shown with "R$ " in front and no
                    // reformatting.
                    DrawLabelValue("IRRF", "R$ " + (xml.vRetIRRF ?? ""), sc1, y, t1 - 4);
                    DrawLabelValue("Contribuição Previdenciária - Retida", xml.contribPrevRetida ?? "", sc2, y, t1 - 4);
                    DrawLabelValue("CSLL Retido", "R$ " + (xml.vRetCSLL ?? ""), sc3, y, t1 - 4);
                    DrawLabelValue("Descontos C. Social", xml.descContribSociais ?? "", sc4, y, t1 - 4);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("PIS", "R$ " + (xml.vPis ?? ""), sc1, y, t1 - 4);
                    DrawLabelValue("COFINS", "R$ " + (xml.vCofins ?? ""), sc2, y, t1 - 4);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    // === TOTAIS DA NFS-e ===
                    DrawHeaderBar("TOTAIS DA NFSe");

                    DrawLabelValue("Valor do Serviço", "R$ " + xml.valor_do_servico.ToString("N2", new CultureInfo("pt-BR")), sc1, y, t1 - 4);
                    DrawLabelValue("Desconto Condicionado", xml.descontoCondicionado ?? "", sc2, y, t1 - 4);
                    DrawLabelValue("Desconto Incondicionado", xml.descontoIncondicionado ?? "", sc3, y, t1 - 4);
                    DrawLabelValue("ISSQN Retido", xml.issqnRetido ?? "", sc4, y, t1 - 4);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    DrawLabelValue("Total Retenções Federais", "R$ " + (xml.totalRetencoesFederais ?? ""), sc1, y, t1 - 4);
                    // This value uses ToString() with no format, so its digits and separators
                    // follow the current culture, unlike the pt-BR "N2" amounts.
                    DrawLabelValue("PIS/COFINS por dentro", "R$ " + xml.pisCofinsDebito.ToString(), sc2, y, t1 - 4);
                    // The net value sits in the fourth column with its own 8-point bold font. It
                    // replaces a label/value pair at that position.
                    gfx.DrawString("VALOR LIQUIDO DA NFS-e", labelFont, XBrushes.Black, sc4, y + 5);
                    gfx.DrawString("R$ " + xml.valorLiquido.ToString("N2", new CultureInfo("pt-BR")),
                        new XFont("Arial", 8, XFontStyle.Bold), XBrushes.Black, sc4, y + 14);
                    y += 20;
                    DrawSeparator();
                    y += 1;

                    // === TRIBUTOS DO MUNICIPIO ===
                    DrawHeaderBar("TRIBUTOS DO MUNICÍPIO");

                    // The municipal tax summary uses three equal columns, each centred within its
                    // own width.
                    double t2 = usableW / 3.0;
                    double tc1 = margin + 2;
                    double tc2 = margin + t2;
                    double tc3 = margin + t2 * 2;

                    gfx.DrawString("Tributos Federais (R$)", labelFont, XBrushes.Black, new XRect(tc1, y, t2, 10), XStringFormats.TopCenter);
                    gfx.DrawString("Tributos Estaduais (R$)", labelFont, XBrushes.Black, new XRect(tc2, y, t2, 10), XStringFormats.TopCenter);
                    gfx.DrawString("Tributos Municipais (R$)", labelFont, XBrushes.Black, new XRect(tc3, y, t2, 10), XStringFormats.TopCenter);
                    y += 10;

                    // A null percentage falls back to "0,00" before the suffix is added.
                    gfx.DrawString((xml.tributosFedrais ?? "0,00") + " %", valueFont, XBrushes.Black, new XRect(tc1, y, t2, 10), XStringFormats.TopCenter);
                    gfx.DrawString((xml.tributosEstaduais ?? "0,00") + " %", valueFont, XBrushes.Black, new XRect(tc2, y, t2, 10), XStringFormats.TopCenter);
                    gfx.DrawString((xml.tributosMunicipais ?? "0,00") + " %", valueFont, XBrushes.Black, new XRect(tc3, y, t2, 10), XStringFormats.TopCenter);
                    y += 12;
                    DrawSeparator();
                    y += 1;

                    // === INFORMACOES COMPLEMENTARES ===
                    DrawHeaderBar("INFORMAÇÕES COMPLEMENTARES");
                    // The code line is always drawn, even when empty. The free-text notes below it
                    // appear only when present.
                    gfx.DrawString("CNBS: " + (xml.cNBS ?? ""), labelFont, XBrushes.Black, margin + 2, y + 9);
                    y += 12;
                    // The notes wrap in an 80-point-tall box. No y advance follows, since this is
                    // the last block on the page.
                    if (!string.IsNullOrEmpty(xml.informacoesComplementares))
                    {
                        new XTextFormatter(gfx).DrawString(xml.informacoesComplementares, valueFont, XBrushes.Black,
                            new XRect(margin + 2, y, usableW - 4, 80), XStringFormats.TopLeft);
                    }
                }
                catch (Exception ex)
                {
                    // The message joins the exception text and its stack trace. The loop then
                    // moves on to the next record.
                    string ERRO = "Erro ao gerar DANFE NFSe Nacional. ERRO -> " + ex.Message + "Detalhes do Erro: " + ex.StackTrace;
                    MessageBox.Show(ERRO, "Aviso !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The folder comes from FileNameTextBox. With "C:\Notas", code "12" and name
            // "Empresa", the path is "C:\Notas\Relatorio Nota Fiscal Servico Nacional_12 -
            // Empresa.pdf".
            string Nome_Arquivo = FileNameTextBox.Text + "\\Relatorio Nota Fiscal Servico Nacional_" + txtCodigoEmpresa.Text + " - " + txtRazaoSocial.Text + ".pdf";
            // Any existing file at that path is removed first. A failed delete is ignored, and
            // saving is attempted anyway.
            try { File.Delete(Nome_Arquivo); } catch { }
            // Without pages nothing is written, so an empty record list leaves no file behind, and
            // any earlier one at that path has already been deleted.
            if (pdf.Pages.Count > 0)
                pdf.Save(Nome_Arquivo);
        }

        /// <summary>
        /// Maps indexes 0 to 9 to fixed strings. Any other index, including negatives, returns an
        /// empty string.
        /// </summary>
        private string LookupLabel(int idx)
        {
            switch (idx)
            {
                case 0: return "20";
                case 1: return "102";
                case 2: return "30";
                case 3: return "103";
                case 4: return "40";
                case 5: return "300";
                case 6: return "41";
                case 7: return "400";
                case 8: return "50";
                case 9: return "500";
                default: return "";
            }
        }

        private void OnSelectSourceClick(object sender, EventArgs e)
        {
            // The whole process is skipped when the company name box is empty. It feeds into the
            // saved file name.
            if (txtRazaoSocial.Text != "")
            {
                // Both lists are cleared first, so records from a previous run are not mixed into
                // this one.
                lista_XML_servico.Clear();
                lista_XML_servico2.Clear();
                // Yes picks a single file, and No picks a whole folder. In both cases the text box
                // is reset first and then holds the chosen path.
                if (MessageBox.Show("Selecionar arquivos manualmente ?", "Aviso!!!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FileNameTextBox.Text = "";
                    XmlFileDialog.Multiselect = false;
                    XmlFileDialog.Title = "Selecione os arquivos XML do servico nacional para monitoramento do contador...";
                    XmlFileDialog.CheckFileExists = true;
                    XmlFileDialog.CheckPathExists = true;
                    XmlFileDialog.FilterIndex = 2;
                    XmlFileDialog.ReadOnlyChecked = true;
                    XmlFileDialog.ShowReadOnly = true;
                    if (XmlFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var filePath in XmlFileDialog.FileNames)
                        {
                            // With Multiselect off, FileNames holds the one chosen file. The text
                            // box gets that path and the reader is given the same text.
                            FileNameTextBox.Text += filePath;
                            LerArquivosXmlNFeModelo55(FileNameTextBox.Text);
                        }
                    }
                }
                else
                {
                    FileNameTextBox.Text = "";
                    // A cancelled dialog leaves the text box empty and reads nothing.
                    if (FolderDialog.ShowDialog() == DialogResult.OK)
                    {
                        FileNameTextBox.Text += FolderDialog.SelectedPath;
                        LerArquivosXmlNFeModelo55(FileNameTextBox.Text);
                    }
                }

                // The follow-up steps run only when reading filled lista_XML_servico.
                if (lista_XML_servico.Count > 0)
                {
                    Relatorio_excel_XML();
                    escrever();
                }

                // The completion message appears whether or not any file was chosen or read.
                MessageBox.Show("Fim do processo de leituras dos arquivos XML nota fiscal servico nacional !!!", "Aviso!!!");
            }
            else
            {
                MessageBox.Show("Informe Razao Social !!!", "Aviso!!!");
            }
        }
    }
}
