/*
 * Times a stretch of processing with a stopwatch and reports the elapsed time in a message box
 * when the form loads, then closes itself. Callers must call ProcessamentoIniciar and
 * ProcessamentoParar before showing the form, because Load reads the elapsed time only once.
 */
using System;
using System.Windows.Forms;

namespace LorveRen
{
    public class FrmTempo_de_processamento : Form
    {
        public Label tempo;
        System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
        private System.ComponentModel.IContainer components = null;

        public FrmTempo_de_processamento()
        {
            InitializeComponent();
        }

        private void FrmTempo_de_processamento_Load(object sender, EventArgs e)
        {
            Button button = new Button();
            button.Dock = DockStyle.Fill;
            Controls.Add(button);
            TimeSpan timeSpan = stopwatch.Elapsed;
            // Hours, Minutes and Seconds are components, not totals, so a run of 1 day 2 hours
            // shows "Hours: 2".
            string tempoprocessamento = String.Format(
                "Hours: {0}\n\n" +
                "Minutes: {1}\n\n" +
                "Seconds: {2}",
                timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds
                );
            Controls.Add(button);
            MessageBox.Show(tempoprocessamento, Traducao.Mensagem, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // MessageBox.Show blocks until dismissed, and Close is queued to run after the Load
            // handler returns.
            BeginInvoke(new Action(Close));
        }

        public void ProcessamentoIniciar()
        {
            // The stopwatch is never reset, so a second start adds to the earlier elapsed time.
            stopwatch.Start();
        }

        public void ProcessamentoParar()
        {
            stopwatch.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTempo_de_processamento));
            this.tempo = new Label();
            this.SuspendLayout();
            this.tempo.AutoSize = true;
            this.tempo.Location = new System.Drawing.Point(13, 44);
            this.tempo.Name = "tempo";
            this.tempo.Size = new System.Drawing.Size(11, 13);
            this.tempo.TabIndex = 0;
            this.tempo.Text = "0";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 113);
            this.Controls.Add(this.tempo);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTempo_de_processamento";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FrmTempo_de_processamento_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
