/*
 * Shows a generated HTML report in a docked WebBrowser and chooses its behavior from the title
 * text of an open FrmLivro_de_apuracao. On load it navigates to ExSS.html for the ICMS book title.
 * It then asks whether printing is finished and, on Yes, calls one of that form's Excel export
 * methods. For the print title the window closes itself through a queued call. Closing deletes the
 * HTML file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveRen.Relatórios
{
    public class FrmWebDriver : Form
    {
        private WebBrowser webBrowser1;

        /// <summary>
        /// Folder holding ExSS.html; it is public, so callers can change it before Load reads it.
        /// </summary>
        public string local = "C:\\ELVOTIA-Contador";

        private IContainer components = null;

        public FrmWebDriver()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only exceptions thrown by Navigate itself reach the catch, and the user then sees an
        /// error box.
        /// </summary>
        private void Web_browser_url(string url)
        {
            try
            {
                webBrowser1.Navigate(url);
            }
            catch (Exception)
            {
                MessageBox.Show("Houve um erro ao imprimir o Resumo da Operaçoes, Reinicie o Programa.", "ELVOTIA-Contador");
            }
        }

        private void FrmWebDriver_Load(object sender, EventArgs e)
        {
            FrmLivro_de_apuracao livro_apuracao = Application.OpenForms["FrmLivro_de_apuracao"] as FrmLivro_de_apuracao;
            if (livro_apuracao != null)
            {
                if (livro_apuracao.Text == "Livro de Apuração (ICMS)")
                {
                    Driver_Registro_ICMS registroIcms = new Driver_Registro_ICMS();
                    // Navigates to the generated page file inside the folder.
                    Web_browser_url(local + "\\ExSS.html");
                }
            }

            // Asked from within Load, so this modal box blocks the handler until answered,
            // whichever title was matched.
            if (MessageBox.Show("Você finalizou a impressão do Livro Fiscal ?", "ELVOTIA-Contador", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FrmLivro_de_apuracao livro_apuracao_exportar = Application.OpenForms["FrmLivro_de_apuracao"] as FrmLivro_de_apuracao;
                if (livro_apuracao_exportar != null)
                {
                    if (livro_apuracao_exportar.Text == "Livro de Apuração (ICMS)")
                    {
                        livro_apuracao_exportar.Registro_icms_EXCEL_TOTAIS();
                    }

                    if (livro_apuracao_exportar.Text == "Imprimir Livro de Apuração (ICMS)")
                    {
                        livro_apuracao_exportar.Registro_icms_EXCEL();
                        // BeginInvoke defers Close until after the Load handler returns, so the
                        // form is not closed during its own load.
                        BeginInvoke(new Action(close_form_status));
                    }
                }
            }

            // Runs whatever the answer was, so for the print title a close is queued here too;
            // after a Yes, two closes are queued.
            FrmLivro_de_apuracao livro_apuracao_fechar = Application.OpenForms["FrmLivro_de_apuracao"] as FrmLivro_de_apuracao;
            if (livro_apuracao_fechar != null)
            {
                if (livro_apuracao_fechar.Text == "Imprimir Livro de Apuração (ICMS)")
                {
                    BeginInvoke(new Action(close_form_status2));
                }
            }
        }

        private void close_form_status()
        {
            this.Close();
        }

        private void close_form_status2()
        {
            Close();
        }

        /// <summary>
        /// File.Delete does not throw for a missing file, and other errors such as a locked file
        /// are ignored.
        /// </summary>
        private void FrmWebDriver_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                System.IO.File.Delete(local + "\\ExSS.html");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Repeats the deletion once the form has closed; if FormClosing already removed the file,
        /// this does nothing.
        /// </summary>
        private void FrmWebDriver_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                System.IO.File.Delete(local + "\\ExSS.html");
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmWebDriver));
            this.webBrowser1 = new WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(1086, 639);
            this.webBrowser1.TabIndex = 0;
            // 
            // FrmWebDriver
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1086, 639);
            this.Controls.Add(this.webBrowser1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmWebDriver";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Visualizar Impressão";
            this.FormClosing += new FormClosingEventHandler(this.FrmWebDriver_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmWebDriver_FormClosed);
            this.Load += new EventHandler(this.FrmWebDriver_Load);
            this.ResumeLayout(false);
        }
    }
}
