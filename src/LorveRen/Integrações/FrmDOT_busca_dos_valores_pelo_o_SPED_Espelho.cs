/*
 * A window that shows a single four-column details list which other code fills through the public
 * list_espelho_dot field and then restyles by calling FormatarListView. The load handler only lets
 * Windows process pending messages, so all row content and styling come from outside callers.
 */
using LorveRen.W_classes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public class FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho : Form
    {
        /// <summary>
        /// Public so the caller can add rows before calling FormatarListView; column indexes there
        /// assume the four columns added in InitializeComponent.
        /// </summary>
        public ListView list_espelho_dot;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private System.ComponentModel.IContainer components = null;

        public FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho()
        {
            InitializeComponent();
        }

        private void FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho_Load(object sender, EventArgs e)
        {
            // Processes pending window messages during load; it does not read or fill the list.
            Application.DoEvents();
        }

        /// <summary>
        /// Every row is set bold. Rows whose third column, trimmed, equals the comparison value
        /// turn red and all others black. Rows with fewer than three columns are left unstyled.
        /// </summary>
        public void FormatarListView()
        {
            foreach (ListViewItem listViewItem in this.list_espelho_dot.Items)
            {
                // Index 2 is the third column, so this guard keeps SubItems[2] from throwing on
                // short rows.
                if (listViewItem.SubItems.Count > 2)
                {
                    string textoTerceiraColuna = listViewItem.SubItems[2].Text.Trim();
                    if (textoTerceiraColuna != coi.cpt.cFY())
                    {
                        listViewItem.Font = new System.Drawing.Font(this.list_espelho_dot.Font, System.Drawing.FontStyle.Bold);
                        listViewItem.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        listViewItem.Font = new System.Drawing.Font(this.list_espelho_dot.Font, System.Drawing.FontStyle.Bold);
                        listViewItem.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Single-select, full-row details view; columns are added in order 1 to 4, which fixes the
        /// index used by FormatarListView.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho));
            this.list_espelho_dot = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            SuspendLayout();
            // 
            // list_espelho_dot
            // 
            this.list_espelho_dot.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.list_espelho_dot.FullRowSelect = true;
            this.list_espelho_dot.HideSelection = false;
            this.list_espelho_dot.Location = new System.Drawing.Point(10, 6);
            this.list_espelho_dot.MultiSelect = false;
            this.list_espelho_dot.Name = coi.cpt.cFy();
            this.list_espelho_dot.Size = new System.Drawing.Size(550, 410);
            this.list_espelho_dot.TabIndex = 0;
            this.list_espelho_dot.UseCompatibleStateImageBehavior = false;
            this.list_espelho_dot.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = coi.cpt.Ie();
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = coi.cpt.cbU();
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = coi.cpt.cFZ();
            this.columnHeader3.Width = 180;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = coi.cpt.kd();
            this.columnHeader4.Width = 130;
            // 
            // FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 428);
            this.Controls.Add(this.list_espelho_dot);
            this.Icon = (System.Drawing.Icon)resources.GetObject(coi.cpt.M());
            this.Name = coi.cpt.cEF();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = coi.cpt.cFz();
            this.Load += new EventHandler(this.FrmDOT_busca_dos_valores_pelo_o_SPED_Espelho_Load);
            ResumeLayout(false);
        }
    }
}
