/*
 * Lists the entries read by Leitura_de_tabelas_externas_sped whose table name contains
 * "Co_nat_ope", showing each code as a formatted CFOP with its description. It filters the list as
 * the user types, and on double-click sends the chosen code and description to an open
 * FrmCadastro_de_natureza_de_operacao_CFOP or, if that form is not open, asks FrmPrincipal to open
 * it. Load lists every matching entry. Each non-empty text change rereads the tables and keeps
 * only the rows whose code or description matches. The search box uses a grey placeholder that
 * Enter clears and Leave restores, and the branco field tells the TextChanged handler to skip the
 * change caused by the clearing.
 */
using System;
using System.Windows.Forms;
using LorveRen.W_classes;

namespace LorveRen.Consultas
{
    public class FrmConsulta_de_natureza_de_operacao_CFOP : Form
    {
        private ListView lista;
        private ColumnHeader col_codigo;
        private ColumnHeader col_descricao;
        private ToolStrip toolStrip1;
        private ToolStripTextBox txt_pesquisa;
        /// <summary>
        /// Each Consultar overload calls Leitura_TabelasExternasSped before reading
        /// lista_leitura_tabelas_externas, so every search rereads the tables rather than filtering
        /// the rows on screen.
        /// </summary>
        W_classes.Leitura_de_tabelas_externas_sped ad_codigo_descricao_natureza_operacao = new Leitura_de_tabelas_externas_sped();
        /// <summary>
        /// TextBox_Enter sets this to "Ok" when it replaces the placeholder, and
        /// txt_pesquisa_TextChanged runs no search while it holds "Ok".
        /// </summary>
        public string branco = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public FrmConsulta_de_natureza_de_operacao_CFOP()
        {
            InitializeComponent();
            // InitializeComponent already wires these events, so each handler runs twice. On
            // Enter, the second run sees the emptied box and resets branco, so typing afterwards
            // is searched.
            txt_pesquisa.Enter += TextBox_Enter;
            txt_pesquisa.Leave += TextBox_Leave;

            txt_pesquisa.Text = "Digite o código ou a descrição...";
            txt_pesquisa.ForeColor = System.Drawing.Color.Gray;
        }

        private void FrmConsulta_de_natureza_operacao_Load(object sender, EventArgs e)
        {
            Consultar();
        }

        public void Consultar()
        {
            lista.Items.Clear();
            ad_codigo_descricao_natureza_operacao.Leitura_TabelasExternasSped();
            
            foreach (var item in ad_codigo_descricao_natureza_operacao.lista_leitura_tabelas_externas)
            {
                // Entries of any other table in the same list are skipped.
                if (item.Nome_tabela.Contains("Co_nat_ope"))
                {
                    ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                    string codigo = item.COD_AJUR;
                    // A 4-character code is padded on the right with zeros to 7 characters, so
                    // "1234" becomes "1234000".
                    if (codigo.Length == 4) 
                    {
                        codigo = codigo.PadRight(7, '0');
                    }
                    // A 7-character code is shown as one digit, a dot, three digits, a dash and
                    // three digits, so "1234000" becomes "1.234-000". Codes of any other length
                    // leave the row's first column empty.
                    if (codigo.Length == 7)
                    {
                        string codigoPersonalizado = codigo.Substring(0, 1) + "." + codigo.Substring(1, 3) + "-" + codigo.Substring(4, 3);
                        lvi.Text = codigoPersonalizado;
                    } 
                    lvi.SubItems.Add(item.DESC_AJUR);
                    lista.Items.Add(lvi);
                }
            }
        }
        private void Consultar(string digitado)
        {
            lista.Items.Clear();
            ad_codigo_descricao_natureza_operacao.Leitura_TabelasExternasSped();
           
            foreach (var item in ad_codigo_descricao_natureza_operacao.lista_leitura_tabelas_externas)
            {
                if (item.Nome_tabela.Contains("Co_nat_ope"))
                {
                    ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                    // This stays empty for codes that are not 7 characters after padding.
                    // TextChanged never searches with empty text, so those rows can match only by
                    // description.
                    string codigo_pontos = "";
                    string codigo = item.COD_AJUR;
                    if (codigo.Length == 4)
                    {
                        codigo = codigo.PadRight(7, '0');
                    }
                    if (codigo.Length == 7)
                    {
                        codigo_pontos = codigo.Substring(0, 1) + "." + codigo.Substring(1, 3) + "-" + codigo.Substring(4, 3);
                        lvi.Text = codigo_pontos;
                    }
                    lvi.SubItems.Add(item.DESC_AJUR);
                    // The box forces lower case, so the description is compared without regard
                    // to case.
                    if (codigo_pontos.Replace(".", string.Empty).Replace("-", string.Empty).Contains(digitado) || item.DESC_AJUR.IndexOf(digitado, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        // Removing the dot and dash restores the plain digits, so "1.234-000"
                        // matches a search for "1234" or for "234". The code comparison is
                        // case-sensitive.
                        lista.Items.Add(lvi);
                    }
                    else
                    {
                        // A search with the placeholder text, such as the one set off when Leave
                        // restores it, keeps every row.
                        if (digitado == "Digite o código ou a descrição...")
                        {
                            lista.Items.Add(lvi);
                        }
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
                    Cadastro.FrmCadastro_de_natureza_de_operacao_CFOP frm = Application.OpenForms["FrmCadastro_de_natureza_de_operacao_CFOP"] as Cadastro.FrmCadastro_de_natureza_de_operacao_CFOP;

                    if (frm != null)
                    {
                        // The formatted code, dot and dash included, is copied into
                        // txt_codigo_natureza.
                        frm.txt_codigo_natureza.Text = lista.SelectedItems[0].Text;
                        frm.txt_descricao.Text = lista.SelectedItems[0].SubItems[1].Text;

                        frm.Focus();
                        frm.label2.Focus();
                        this.Close();
                    }
                    else
                    {
                        FrmPrincipal frm2 = Application.OpenForms["FrmPrincipal"] as FrmPrincipal;

                        if (frm2 != null)
                        {
                            // This is reached when the edit form is not open. If FrmPrincipal is
                            // not open either, nothing happens and this window stays open.
                            frm2.FrmCadastro_de_natureza_de_operacao_CFOPss();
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
            // which then searches with the placeholder text and lists every row.
            if (string.IsNullOrWhiteSpace(txt_pesquisa.Text))
            {
                txt_pesquisa.Text = "Digite o código ou a descrição...";
                txt_pesquisa.ForeColor = System.Drawing.Color.Gray;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsulta_de_natureza_de_operacao_CFOP));
            this.lista = new ListView();
            this.col_codigo = new ColumnHeader();
            this.col_descricao = new ColumnHeader();
            this.toolStrip1 = new ToolStrip();
            this.txt_pesquisa = new ToolStripTextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // lista
            this.lista.Columns.AddRange(new ColumnHeader[] {
            this.col_codigo,
            this.col_descricao});
            this.lista.FullRowSelect = true;
            this.lista.GridLines = true;
            this.lista.HideSelection = false;
            this.lista.Location = new System.Drawing.Point(0, 28);
            this.lista.MultiSelect = false;
            this.lista.Name = "lista";
            this.lista.Size = new System.Drawing.Size(888, 453);
            this.lista.TabIndex = 3;
            this.lista.UseCompatibleStateImageBehavior = false;
            this.lista.View = View.Details;
            this.lista.MouseDoubleClick += new MouseEventHandler(this.lista_MouseDoubleClick);
            // col_codigo
            this.col_codigo.Text = "CFOP";
            // col_descricao
            this.col_descricao.Text = "Descrição";
            this.col_descricao.Width = 850;
            // toolStrip1
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.txt_pesquisa });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(894, 25);
            this.toolStrip1.TabIndex = 59;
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
            // FrmConsulta_de_natureza_de_operacao_CFOP
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 482);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lista);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConsulta_de_natureza_de_operacao_CFOP";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Consulta de Natureza de Operação - CFOP";
            this.Load += new System.EventHandler(this.FrmConsulta_de_natureza_operacao_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
