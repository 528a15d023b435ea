/*
 * Shows the records loaded by Acesso_dados.ListarTodos_codigo_receita in a list, filters them as
 * the user types, and on double-click passes the chosen row to an open
 * FrmCadastro_de_codigo_receita or, if that form is not open, asks FrmPrincipal to open it. Load
 * fills the full list. Each non-empty text change reloads all records and keeps only the ones that
 * match. The search box shows a grey placeholder that Enter clears and Leave restores, and the
 * branco field tells the TextChanged handler when a change came from that clearing rather than
 * from typing.
 */
using System;
using System.Windows.Forms;
using LorveRen.W_classes;

namespace LorveRen.Consultas
{
    public class FrmConsulta_codigo_receita : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripTextBox txt_pesquisa;
        private ListView lista;
        private ColumnHeader col_codigo;
        private ColumnHeader col_descricao;
        private ColumnHeader col_id;
        private ColumnHeader col_vencimento;
        private ColumnHeader col_uf;
        /// <summary>
        /// Both Consultar overloads call ListarTodos_codigo_receita before reading
        /// lista_CodigoDeReceita, so every search reloads the records rather than filtering what is
        /// already on screen.
        /// </summary>
        W_classes.Acesso_dados ad_codigo_receita = new Acesso_dados();
        /// <summary>
        /// TextBox_Enter sets this to "Ok" when it swaps the placeholder for empty text, and
        /// txt_pesquisa_TextChanged runs no search while it holds "Ok".
        /// </summary>
        public string branco = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public FrmConsulta_codigo_receita()
        {
            InitializeComponent();
            // InitializeComponent already wires Enter and Leave, so each handler runs twice per
            // event. On Enter, the first run clears the placeholder and sets branco to "Ok". The
            // second run sees the empty text and resets branco, so the user's first keystroke is
            // searched.
            txt_pesquisa.Enter += TextBox_Enter;
            txt_pesquisa.Leave += TextBox_Leave;

            txt_pesquisa.Text = "Digite o código ou a descrição...";
            txt_pesquisa.ForeColor = System.Drawing.Color.Gray;
        }

        private void FrmConsulta_codigo_receita_Load(object sender, EventArgs e)
        {
            Consultar();
        }

        private void TextBox_Enter(object sender, System.EventArgs e)
        {
            if (txt_pesquisa.Text == "Digite o código ou a descrição...")
            {
                branco = "Ok";
                txt_pesquisa.Text = string.Empty;
                txt_pesquisa.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                branco = string.Empty;
            }
        }

        private void TextBox_Leave(object sender, System.EventArgs e)
        {
            // Whitespace-only text counts as empty. Restoring the placeholder raises TextChanged,
            // which then searches with the placeholder text.
            if (string.IsNullOrWhiteSpace(txt_pesquisa.Text))
            {
                txt_pesquisa.Text = "Digite o código ou a descrição...";
                txt_pesquisa.ForeColor = System.Drawing.Color.Gray;
            }
        }

        public void Consultar()
        {
            // Rows follow the column order set in InitializeComponent: the id goes in the first,
            // zero-width column, then code, description, due date and UF. Visualizar reads the
            // subitems by these same positions.
            lista.Items.Clear();
            ad_codigo_receita.ListarTodos_codigo_receita();

            foreach (var item in ad_codigo_receita.lista_CodigoDeReceita)
            {
                ListViewItem lvi = new System.Windows.Forms.ListViewItem();

                lvi.Text = item.id_sistema.ToString();
                lvi.SubItems.Add(item.Codigo);
                lvi.SubItems.Add(item.Descricao);
                lvi.SubItems.Add(item.Vencimento);
                lvi.SubItems.Add(item.Uf);

                lista.Items.Add(lvi);
            }
        }

        private void Consultar(string digitado)
        {
            lista.Items.Clear();
            ad_codigo_receita.ListarTodos_codigo_receita();

            foreach (var item in ad_codigo_receita.lista_CodigoDeReceita)
            {
                ListViewItem lvi = new System.Windows.Forms.ListViewItem();

                lvi.Text = item.id_sistema.ToString();
                lvi.SubItems.Add(item.Codigo);
                lvi.SubItems.Add(item.Descricao);
                lvi.SubItems.Add(item.Vencimento);
                lvi.SubItems.Add(item.Uf);

                // Dots and dashes are removed from the code, so typing "1234" matches a code shown
                // as "1.23-4". The box forces lower case, so the description is compared without
                // regard to case.
                if (item.Codigo.Replace(".", string.Empty).Replace("-", string.Empty).Contains(digitado) || item.Descricao.IndexOf(digitado, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    lista.Items.Add(lvi);
                }
                else
                {
                    // A search with the placeholder text, such as the one set off when Leave
                    // restores it, keeps every row, so the list returns to its full state.
                    if (digitado == "Digite o código ou a descrição...")
                    {
                        lista.Items.Add(lvi);
                    }
                }
            }
        }

        private void lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Visualizar();
        }

        public void Visualizar()
        {
            try
            {
                // With no selection nothing happens. MultiSelect is off, so index 0 is the one
                // selected row.
                if (lista.SelectedItems.Count > 0)
                {
                    Cadastro.FrmCadastro_de_codigo_receita frm = Application.OpenForms["FrmCadastro_de_codigo_receita"] as Cadastro.FrmCadastro_de_codigo_receita;

                    if (frm != null)
                    {
                        // The hidden id column goes to id_sistema, and subitems 1 to 4 fill the
                        // edit fields in the order Consultar added them.
                        frm.id_sistema = lista.SelectedItems[0].Text;
                        frm.txt_codigo.Text = lista.SelectedItems[0].SubItems[1].Text;
                        frm.txt_descricao.Text = lista.SelectedItems[0].SubItems[2].Text;
                        frm.txt_vencimento.Text = lista.SelectedItems[0].SubItems[3].Text;
                        frm.txt_uf.Text = lista.SelectedItems[0].SubItems[4].Text;
                        frm.Focus();//para dá um focu no form de codigo_receita
                        this.Close();
                    }
                    else
                    {
                        // If neither the edit form nor FrmPrincipal is open, the method ends
                        // without closing this window.
                        FrmPrincipal frm2 = Application.OpenForms["FrmPrincipal"] as FrmPrincipal;

                        if (frm2 != null)
                        {
                            frm2.FrmCadastro_de_codigo_receitas();
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void txt_pesquisa_TextChanged(object sender, EventArgs e)
        {
            if (branco != "Ok")
            {
                // Emptied text runs no search, so the list keeps the rows of the last search.
                if (txt_pesquisa.Text != string.Empty)
                {
                    Consultar(txt_pesquisa.Text);
                }
                branco = string.Empty;//zera a variavel.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsulta_codigo_receita));
            this.toolStrip1 = new ToolStrip();
            this.txt_pesquisa = new ToolStripTextBox();
            this.lista = new ListView();
            this.col_codigo = new ColumnHeader();
            this.col_descricao = new ColumnHeader();
            this.col_id = new ColumnHeader();
            this.col_vencimento = new ColumnHeader();
            this.col_uf = new ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // toolStrip1
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.txt_pesquisa });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(721, 25);
            this.toolStrip1.TabIndex = 60;
            this.toolStrip1.Text = "toolStrip1";
            // txt_pesquisa
            this.txt_pesquisa.BackColor = System.Drawing.SystemColors.Window;
            this.txt_pesquisa.CharacterCasing = CharacterCasing.Lower;
            this.txt_pesquisa.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_pesquisa.Name = "txt_pesquisa";
            this.txt_pesquisa.Size = new System.Drawing.Size(100, 25);
            this.txt_pesquisa.Text = "Digite o código ou a descrição...";
            this.txt_pesquisa.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txt_pesquisa.Leave += new System.EventHandler(this.TextBox_Leave);
            this.txt_pesquisa.TextChanged += new System.EventHandler(this.txt_pesquisa_TextChanged);
            // lista
            this.lista.Columns.AddRange(new ColumnHeader[] {
            this.col_id,
            this.col_codigo,
            this.col_descricao,
            this.col_vencimento,
            this.col_uf});
            this.lista.FullRowSelect = true;
            this.lista.GridLines = true;
            this.lista.HideSelection = false;
            this.lista.Location = new System.Drawing.Point(0, 28);
            this.lista.MultiSelect = false;
            this.lista.Name = "lista";
            this.lista.Size = new System.Drawing.Size(713, 331);
            this.lista.TabIndex = 61;
            this.lista.UseCompatibleStateImageBehavior = false;
            this.lista.View = View.Details;
            this.lista.MouseDoubleClick += new MouseEventHandler(this.lista_MouseDoubleClick);
            // col_codigo
            this.col_codigo.Text = "Código";
            // col_descricao
            this.col_descricao.Text = "Descrição";
            this.col_descricao.Width = 500;
            // col_id
            this.col_id.Text = "Id";
            this.col_id.Width = 0;
            // col_vencimento
            this.col_vencimento.Text = "Vencimento";
            this.col_vencimento.Width = 80;
            // col_uf
            this.col_uf.Text = "UF";
            // FrmConsulta_codigo_receita
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 374);
            this.Controls.Add(this.lista);
            this.Controls.Add(this.toolStrip1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmConsulta_codigo_receita";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Consulta de Código de Receita";
            this.Load += new System.EventHandler(this.FrmConsulta_codigo_receita_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
