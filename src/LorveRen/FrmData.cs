using System;
using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// Period dialog (the form is not part of the project; written from its callers). The caller
    /// sets DataInicial2 / DataFinal2 before ShowDialog and reads them back after OK; a caller that
    /// shows it without waiting reads DataInicial / DataFinal once it has closed.
    /// </summary>
    public class FrmData : Form
    {
        private DateTimePicker dtp_inicial;
        private DateTimePicker dtp_final;
        private Button btn_ok;
        private Button btn_cancelar;

        public FrmData()
        {
            dtp_inicial = new DateTimePicker { Format = DateTimePickerFormat.Short, Left = 12, Top = 12, Width = 120 };
            dtp_final = new DateTimePicker { Format = DateTimePickerFormat.Short, Left = 144, Top = 12, Width = 120 };
            btn_ok = new Button { Left = 108, Top = 48, Width = 75, DialogResult = DialogResult.OK };
            btn_cancelar = new Button { Left = 189, Top = 48, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { dtp_inicial, dtp_final, btn_ok, btn_cancelar });
            AcceptButton = btn_ok;
            CancelButton = btn_cancelar;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(276, 84);
        }

        public DateTime DataInicial2
        {
            get { return dtp_inicial.Value; }
            set { dtp_inicial.Value = value; }
        }

        public DateTime DataFinal2
        {
            get { return dtp_final.Value; }
            set { dtp_final.Value = value; }
        }

        public DateTime DataInicial
        {
            get { return DataInicial2; }
        }

        public DateTime DataFinal
        {
            get { return DataFinal2; }
        }
    }
}
