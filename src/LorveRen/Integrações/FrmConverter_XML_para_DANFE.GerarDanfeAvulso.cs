/*
 * Builds a DANFE from one XML path: reads the file, runs danfe and GerarCte, saves pdfDocument
 * under local if it has pages, then opens FrmDanfe under the same MDI parent.
 */
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using BarcodeLib;
using OfficeOpenXml;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {
        /// <summary>
        /// Gerar danfe de um XML específico (avulso), sem depender do FolderBrowserDialog.
        /// </summary>
        public void GerarDanfeAvulso(string caminho)
        {
            // An empty path is skipped, so nothing is read, saved or shown.
            if (caminho != Resources.StringTable.GetString16())
            {
                LerArquivoXML(caminho, Resources.StringTable.GetString16());
                Application.DoEvents();
                danfe();
                GerarCte();

                // Any earlier output is removed and delete errors are ignored.
                try { File.Delete(local + Resources.StringTable.GetString14307()); } catch { }
                string nomeDanfe = local + Resources.StringTable.GetString14307();
                // With no pages, nothing is saved and the old file stays deleted.
                if (pdfDocument.Pages.Count > 0)
                {
                    pdfDocument.Save(nomeDanfe);
                }

                var frm = new FrmDanfe();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }
    }
}
