/*
 * Sets column widths when the form loads and colors each grid row as its cells are formatted. A
 * row turns yellow when cells 1 to 3 all equal coi.cpt.עצב or when any cell in the row is null or
 * blank; otherwise it is white.
 */
using System;
using System.Windows.Forms;


namespace LorveRen
{
    public partial class FrmQuantidadenotasimpotSefaz : Form
    {
        public FrmQuantidadenotasimpotSefaz()
        {
            InitializeComponent();

            
        }

        private void FrmQuantidadenotasimpotSefaz_Load(object sender, EventArgs e)
        {
            // Columns whose DataPropertyName matches none of the listed values keep their default
            // width.
            foreach (DataGridViewColumn col in dgvQnSefaz.Columns)
            {
                if (col.DataPropertyName == coi.cpt.José)
                    col.Width = 75;
                if (col.DataPropertyName == coi.cpt.片野)
                    col.Width = 80;
                if (col.DataPropertyName == coi.cpt.Ёеше)
                    col.Width = 80;
                if (col.DataPropertyName == coi.cpt.츠카하라)
                    col.Width = 80;
                if (col.DataPropertyName == coi.cpt.चितकरा )
                    col.Width = 80;
            }
        }

        private void dgvQnSefaz_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int linhaVazia = 0;

            // Needs at least four cells in the row, or the index throws. For example, two matches
            // out of three leaves the count at 2 and the color white.
            for (int i = 1; i <= 3; i++)
            {
                object cellValue = dgvQnSefaz.Rows[e.RowIndex].Cells[i].Value;
                if (cellValue != null && cellValue.ToString() == coi.cpt.עצב)
                {
                    linhaVazia++;
                }
            }

            System.Drawing.Color cor;
            if (linhaVazia == 3)
            {
                cor = System.Drawing.Color.Yellow;
            }
            else
            {
                cor = System.Drawing.Color.White;
            }

            // An empty cell forces yellow whatever the count gave, and the loop stops at the first
            // one.
            foreach (DataGridViewCell cell in dgvQnSefaz.Rows[e.RowIndex].Cells)
            {
                if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                {
                    cor = System.Drawing.Color.Yellow;
                    break;
                }
            }

            // Skips the write when the row already has this color, since every cell in the row
            // runs this check.
            if (dgvQnSefaz.Rows[e.RowIndex].DefaultCellStyle.BackColor != cor)
            {
                dgvQnSefaz.Rows[e.RowIndex].DefaultCellStyle.BackColor = cor;
            }
        }

    }

}
