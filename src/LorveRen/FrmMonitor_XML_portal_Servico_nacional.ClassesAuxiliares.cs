/*
 * Nested helper classes for the form. Five step classes each pair a string with a holder of a
 * Playwright page. Their RunAsync runs the script from StringTable.DCY() in that page, passing the
 * StringTable.GetString16315() prefix joined with the string as its argument. DanfeDocument keeps
 * PdfSharp drawing state: a graphics surface, two fonts, a pen and horizontal bounds, with CursorY
 * as the vertical position that header bars move down.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Playwright;
using PdfSharp.Drawing;
using Resources;

namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        private sealed class NavigationStep
        {
            public string Expression;

            /// <summary>
            /// Page must be set on the holder before RunAsync, which reads it through the holder at
            /// call time, so steps sharing one holder all use whichever page it holds then.
            /// </summary>
            public PageHolder2 Holder;

            internal async Task RunAsync()
            {
                await this.Holder.Page.EvaluateAsync(StringTable.DCY(), StringTable.GetString16315() + this.Expression);
            }
        }

        private sealed class DownloadItem
        {
            public string Path;
            public PageHolder Session;

            internal async Task RunAsync()
            {
                await this.Session.Page.EvaluateAsync(StringTable.DCY(), StringTable.GetString16315() + this.Path);
            }
        }

        private sealed class DanfeDocument
        {
            public XGraphics Graphics;

            public XFont LabelFont;

            public XFont ValueFont;

            public XPen Pen;

            public double LeftX;

            /// <summary>
            /// Vertical position read by DrawSeparator and DrawHeaderBar; only DrawHeaderBar
            /// advances it, by 12 per bar.
            /// </summary>
            public double CursorY;

            public double RightX;

            public double Width;

            /// <summary>
            /// The label is drawn at y and its value 8 points lower, each in a box largura wide and 10
            /// high. With y = 100 the value starts at 108.
            /// </summary>
            internal void DrawLabelValue(string label, string valor, double x, double y, double largura = 180d)
            {
                this.Graphics.DrawString(label, this.LabelFont, XBrushes.Black, new XRect(x, y, largura, 10d), XStringFormats.TopLeft);
                // A null value falls back to the StringTable.GetString66() text, so the value row
                // is still drawn.
                this.Graphics.DrawString(valor ?? StringTable.GetString66(), this.ValueFont, XBrushes.Black, new XRect(x, y + 8d, largura, 10d), XStringFormats.TopLeft);
            }

            internal void DrawSeparator()
            {
                this.Graphics.DrawLine(this.Pen, this.LeftX, this.CursorY, this.RightX - this.LeftX, this.CursorY);
            }

            internal void DrawHeaderBar(string titulo)
            {
                XSolidBrush fundo = new XSolidBrush(XColor.FromArgb(220, 220, 220));
                this.Graphics.DrawRectangle(fundo, this.LeftX, this.CursorY, this.Width, 12d);
                this.Graphics.DrawString(titulo, this.LabelFont, XBrushes.Black, new XRect(this.LeftX + 2d, this.CursorY + 2d, this.Width, 10d), XStringFormats.TopLeft);
                // Moves the cursor below the bar: a bar drawn at CursorY 50 leaves it at 62, where
                // the next row starts.
                this.CursorY += 12d;
            }

        }

        private sealed class PageHolder2
        {
            public IPage Page;
        }

        private sealed class DownloadStep
        {
            public string Expression;

            public PageHolder2 Holder;

            internal async Task RunAsync()
            {
                await this.Holder.Page.EvaluateAsync(StringTable.DCY(), StringTable.GetString16315() + this.Expression);
            }
        }

		/// <summary>
		/// Holder type used by DownloadItem, LinkDownloadContext and ExportKind, while PageHolder2
		/// serves NavigationStep and DownloadStep.
		/// </summary>
		private sealed class PageHolder
		{
			public IPage Page;
		}
		private sealed class LinkDownloadContext
		{
			public string Expression;

			public PageHolder Holder;

			internal async Task RunAsync()
			{
				await this.Holder.Page.EvaluateAsync(StringTable.DCY(), StringTable.GetString16315() + this.Expression);
			}
		}
		private sealed class ExportKind
		{
			public string Expression;

			public PageHolder Holder;

			internal async Task RunAsync()
			{
				await this.Holder.Page.EvaluateAsync(StringTable.DCY(), StringTable.GetString16315() + this.Expression);
			}
        }
    }
}
