/*
 * Builds an empty, centered 800x450 window whose icon comes from the form's embedded resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveRen.Relatórios
{
    public class FrmResumo_das_operacoes : Form
    {
        private IContainer components = null;

        public FrmResumo_das_operacoes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, before the base form cleanup.
        /// </summary>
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmResumo_das_operacoes));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmResumo_das_operacoes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Resumo das Operações";
            this.ResumeLayout(false);
        }
    }
}
