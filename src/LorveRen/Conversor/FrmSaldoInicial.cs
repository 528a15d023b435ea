/*
 * Asks for an initial balance. When Ok is pressed with text that parses as a double, it writes the
 * value to saldo_inicial of the open FrmConversor, calls that form's gerarOfc, and then closes.
 */
using System;
using System.Windows.Forms;

namespace LorveRen.Conversor
{
    public class FrmSaldoInicial : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txt_saldo_inicial;
        private Button btn_ok;

        public FrmSaldoInicial()
        {
            InitializeComponent();
        }

        private void FrmSaldoInicial_Load(object sender, EventArgs e)
        {

        }

        public void levar()
        {
            FrmConversor frm = Application.OpenForms["FrmConversor"] as FrmConversor;
            if (frm != null)
            {
                frm.saldo_inicial = Convert.ToDouble(txt_saldo_inicial.Text);
                frm.gerarOfc();
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            double saldo;
            // Invalid text keeps the window open and puts focus back in the box for correction.
            if (!double.TryParse(txt_saldo_inicial.Text, out saldo))
            {
                MessageBox.Show("Saldo inicial inválido.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_saldo_inicial.Focus();
                return;
            }
            levar();
            this.Close();
            Application.DoEvents();
        }

        private void FrmSaldoInicial_FormClosed(object sender, FormClosedEventArgs e)
        {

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSaldoInicial));
            this.label1 = new Label();
            this.txt_saldo_inicial = new TextBox();
            this.btn_ok = new Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Saldo Inicial:";

            // txt_saldo_inicial
            this.txt_saldo_inicial.Location = new System.Drawing.Point(84, 21);
            this.txt_saldo_inicial.Name = "txt_saldo_inicial";
            this.txt_saldo_inicial.Size = new System.Drawing.Size(155, 20);
            this.txt_saldo_inicial.TabIndex = 1;

            // btn_ok
            this.btn_ok.Location = new System.Drawing.Point(110, 47);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "Ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);

            // FrmSaldoInicial
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 77);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txt_saldo_inicial);
            this.Controls.Add(this.label1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSaldoInicial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Saldo Inicial";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSaldoInicial_FormClosed);
            this.Load += new System.EventHandler(this.FrmSaldoInicial_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
