/*
 * A Windows Forms screen for showing, saving and deleting one product's fiscal fields. Everything
 * is driven by the product code box: any non-empty change reloads the product through the form's
 * Acesso_dados and fills the description, EAN, NCM, CEST, CST/CSOSN, CFOP and rate boxes. The
 * toolbar search only picks a product id and writes it into that box, so loading always goes
 * through the same handler. Save and delete read the code box back, and clearing empties the
 * fields and resets captions from coi.cpt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorveRen.W_classes;

namespace LorveRen;

public class FrmProdutos : Form
{
	/// <summary>
	/// Per-form data gateway; its lista_produto is a buffer that both the load handler and the
	/// search clear and refill.
	/// </summary>
	private Acesso_dados acessoDados = new Acesso_dados();

	public long Codigo_produto = 0L;

	private IContainer components = null;

	private ToolStrip ToolBar_Campos;

	private ToolStripButton bt_tool_consultar;

	private ToolStripButton bt_tool_salvar;

	private ToolStripButton bt_tool_deletar;

	private GroupBox gropProduto;

	private TextBox txtDescricao;

	private TextBox txtCeanNew;

	private TextBox txtNcm;

	private TextBox txtCfopDescricao;

	private TextBox txtCfopCodigo;

	/// <summary>
	/// Public but disabled in InitializeComponent, so the user cannot type here; its value comes
	/// from code, such as the search below.
	/// </summary>
	public TextBox txtCodProduto;

	private Label lblCodigo;

	public Label lblDescricao;

	private Label lblCean;

	private Label lblCfopCodigo;

	private Label lblNcm;

	private GroupBox gropIpi;

	private TextBox txtCest;

	private Label lblCest;

	private TextBox txtCstCsosn;

	private Label lblCstCsosn;

	private TextBox txtCfop;

	private Label lblCfop;

	private TextBox txtAliquota;

	private Label lblAliquota;

	private GroupBox gropIcms;

	private ToolStripButton bt_tool_limpar_campos;

	private TextBox txtGrupoNcm;

	private TextBox txtCsosn;

	private TextBox txtAliqProd;

	private Label lblUnidMedida;

	private TextBox txtUnidMedidaDescricao;

	private TextBox txtUnidMedida;

	private Button bt_limpar_cfop;

	private Label lblCstIpi;

	private TextBox txtCst_ipi;

	private Label lblCsosnIpi;

	private TextBox txtCsosn_IPI;

	private ToolStripButton bt_tool_atualizar_produto;

	private ToolStripTextBox txtPesquisar_toolBar;

	private Label lblObrigatorio;

	private ComboBox cboBoxIsento;

	private Label lblIsento;

	private ToolStripButton srcProdutoToolCmd;

	private CheckBox chkCst;

	private CheckBox chkCsosn;

	public FrmProdutos()
	{
		InitializeComponent();
	}

	private void bt_tool_consultar_Click(object sender, EventArgs e)
	{
		// The query form is opened as a sibling under the same MDI parent rather than as a modal
		// dialog.
		FrmConsulta_produto frmConsulta_produto = new FrmConsulta_produto();
		frmConsulta_produto.MdiParent = base.MdiParent;
		frmConsulta_produto.Show();
	}

	/// <summary>
	/// Runs on every text change, including the ones made by the search and by
	/// MetodoLimparFormulario, which sets it to empty and so loads nothing.
	/// </summary>
	private void txtCodProduto_TextChanged(object sender, EventArgs e)
	{
		if (txtCodProduto.Text != "" && txtCodProduto.Text != null)
		{
			acessoDados.lista_produto.Clear();
			// Text that is not a valid Int64 makes Convert.ToInt64 throw a FormatException here.
			acessoDados.SelecionarProduto_Banco(Convert.ToInt64(txtCodProduto.Text));
			foreach (Acesso_dados.produto item in acessoDados.lista_produto)
			{
				// Only a returned row whose id matches the box text is shown. The CFOP code and
				// unit boxes are blanked, not filled from the row.
				if (item.id_sistema.ToString() == txtCodProduto.Text)
				{
					txtDescricao.Text = item.descricao;
					txtCeanNew.Text = item.cEAN;
					txtNcm.Text = item.ncm;
					txtCfopCodigo.Text = "";
					txtUnidMedida.Text = "";
					txtUnidMedidaDescricao.Text = "";
					txtCest.Text = item.cest;
					txtCstCsosn.Text = item.cst;
					txtCfop.Text = item.cfop;
					txtAliquota.Text = item.aliquota.ToString();
				}
			}
		}
	}

	/// <summary>
	/// Blanking txtCodProduto first fires its TextChanged, which ignores empty text, so nothing is
	/// reloaded while the fields are being cleared.
	/// </summary>
	public void MetodoLimparFormulario()
	{
		txtCodProduto.Text = "";
		txtDescricao.Text = "";
		txtCeanNew.Text = "";
		txtNcm.Text = "";
		txtCfopCodigo.Text = "";
		txtUnidMedida.Text = "";
		txtUnidMedidaDescricao.Text = "";
		txtCest.Text = "";
		txtCstCsosn.Text = "";
		txtCfop.Text = "";
		txtAliquota.Text = "";
		txtCsosn_IPI.Text = "";
		txtCsosn_IPI.Text = "";
		txtCst_ipi.Text = "";
		bt_tool_salvar.Text = coi.cpt.Kb();
		lblDescricao.Text = coi.cpt.KC();
		lblNcm.Text = coi.cpt.Kc();
		lblCfopCodigo.Text = coi.cpt.KD();
		lblCstCsosn.Text = coi.cpt.Kd();
		lblCfop.Text = coi.cpt.KE();
		lblAliquota.Text = coi.cpt.Ke();
	}

	private void bt_tool_salvar_Click(object sender, EventArgs e)
	{
		// With no product loaded (empty code) nothing is saved. The rate is passed as raw text.
		if (txtCodProduto.Text == "")
		{
			return;
		}
		acessoDados.Atualizar_Produto_Banco(Convert.ToInt64(txtCodProduto.Text), txtNcm.Text, txtCest.Text, txtDescricao.Text, txtCfop.Text, txtCstCsosn.Text, txtAliquota.Text);
		txtCodProduto.Text = txtCodProduto.Text;
		MessageBox.Show(coi.cpt.KF() + txtDescricao.Text + coi.cpt.Kf(), coi.cpt.af());
	}

	private void txtNcm_TextChanged(object sender, EventArgs e)
	{
	}

	private void txtCfopCodigo_TextChanged(object sender, EventArgs e)
	{
	}

	private void txtUnidMedida_TextChanged(object sender, EventArgs e)
	{
	}

	private void bt_tool_deletar_Click(object sender, EventArgs e)
	{
		// The delete needs both a loaded code and a Yes answer. Only after the delete is the
		// description used in the follow-up message, and then the form is cleared.
		if (txtCodProduto.Text != "" && MessageBox.Show(coi.cpt.KG() + txtDescricao.Text + coi.cpt.aO(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			acessoDados.Deletar_Produto_Banco(Convert.ToInt64(txtCodProduto.Text));
			MessageBox.Show(coi.cpt.Kg() + txtDescricao.Text + coi.cpt.KH(), coi.cpt.af());
			MetodoLimparFormulario();
		}
	}

	private void bt_tool_limpar_campos_Click(object sender, EventArgs e)
	{
		MetodoLimparFormulario();
	}

	private void txtCfopCodigo_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (char.IsDigit(e.KeyChar))
		{
			e.Handled = false;
		}
	}

	private void bt_limpar_cfop_Click(object sender, EventArgs e)
	{
	}

	private void bt_tool_atualizar_produto_Click(object sender, EventArgs e)
	{
	}

	private void txtPesquisar_toolBar_TextChanged(object sender, EventArgs e)
	{
	}

	private void srcProdutoToolCmd_Click(object sender, EventArgs e)
	{
		// An empty search box does nothing. Whitespace passes this check and is trimmed to an
		// empty term, which matches any row.
		if (txtPesquisar_toolBar.Text.Length <= 0)
		{
			return;
		}
		try
		{
			acessoDados.lista_produto.Clear();
			// The list is filled with the argument 0, and filtering then happens in memory on the
			// returned rows.
			acessoDados.SelecionarProduto_Banco(0L);
			string termo = txtPesquisar_toolBar.Text.Trim();
			// Case-insensitive substring match on description, EAN, NCM or the rate's text. For
			// example, " arroz " trims to "arroz" and matches "ARROZ TIPO 1".
			IEnumerable<Acesso_dados.produto> enumerable = acessoDados.lista_produto.Where((Acesso_dados.produto p) => p.descricao.ToLowerInvariant().Contains(termo.ToLowerInvariant()) || p.cEAN.ToLowerInvariant().Contains(termo.ToLowerInvariant()) || p.ncm.ToLowerInvariant().Contains(termo.ToLowerInvariant()) || p.aliquota.ToString().ToLowerInvariant().Contains(termo.ToLowerInvariant()));
			foreach (Acesso_dados.produto item in enumerable)
			{
				// Writing the id fires txtCodProduto_TextChanged, which clears and refills the
				// same lista_produto this query reads. The break stops after the first match, and
				// no match leaves the form unchanged.
				txtCodProduto.Text = item.id_sistema;
				break;
			}
		}
		catch (Exception ex)
		{
			// Errors are shown to the user with the message and the stack trace.
			string text = coi.cpt.aK() + ex.Message + coi.cpt.ak() + ex.StackTrace;
			MessageBox.Show(text, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void txtCstCsosn_TextChanged(object sender, EventArgs e)
	{
	}

	private void FrmProdutos_Load(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Fires on both check and uncheck and overwrites CST/CSOSN, CFOP and rate with preset values.
	/// When both boxes are toggled, the last one toggled wins.
	/// </summary>
	private void chkCst_CheckedChanged(object sender, EventArgs e)
	{
		txtCstCsosn.Text = coi.cpt.dE();
		txtCfop.Text = coi.cpt.fT();
		txtAliquota.Text = coi.cpt.jj();
	}

	private void chkCsosn_CheckedChanged(object sender, EventArgs e)
	{
		txtCstCsosn.Text = coi.cpt.Kh();
		txtCfop.Text = coi.cpt.GK();
		txtAliquota.Text = coi.cpt.DL();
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
	/// The designer layout. Captions and the search font come from coi.cpt, and icons come from the
	/// form's resources.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmProdutos));
		ToolBar_Campos = new ToolStrip();
		bt_tool_salvar = new ToolStripButton();
		bt_tool_deletar = new ToolStripButton();
		bt_tool_limpar_campos = new ToolStripButton();
		bt_tool_consultar = new ToolStripButton();
		bt_tool_atualizar_produto = new ToolStripButton();
		txtPesquisar_toolBar = new ToolStripTextBox();
		srcProdutoToolCmd = new ToolStripButton();
		gropProduto = new GroupBox();
		cboBoxIsento = new ComboBox();
		lblIsento = new Label();
		lblObrigatorio = new Label();
		lblUnidMedida = new Label();
		txtUnidMedidaDescricao = new TextBox();
		txtUnidMedida = new TextBox();
		txtGrupoNcm = new TextBox();
		txtCsosn = new TextBox();
		txtCest = new TextBox();
		lblCest = new Label();
		txtDescricao = new TextBox();
		txtCeanNew = new TextBox();
		txtNcm = new TextBox();
		txtCfopDescricao = new TextBox();
		txtCfopCodigo = new TextBox();
		txtCodProduto = new TextBox();
		lblCodigo = new Label();
		lblDescricao = new Label();
		lblCean = new Label();
		lblCfopCodigo = new Label();
		lblNcm = new Label();
		gropIpi = new GroupBox();
		bt_limpar_cfop = new Button();
		txtAliqProd = new TextBox();
		txtCstCsosn = new TextBox();
		lblCstCsosn = new Label();
		txtCfop = new TextBox();
		lblCfop = new Label();
		txtAliquota = new TextBox();
		lblAliquota = new Label();
		gropIcms = new GroupBox();
		lblCsosnIpi = new Label();
		txtCsosn_IPI = new TextBox();
		lblCstIpi = new Label();
		txtCst_ipi = new TextBox();
		chkCst = new CheckBox();
		chkCsosn = new CheckBox();
		ToolBar_Campos.SuspendLayout();
		gropProduto.SuspendLayout();
		gropIpi.SuspendLayout();
		gropIcms.SuspendLayout();
		SuspendLayout();
		ToolBar_Campos.BackColor = SystemColors.Control;
		ToolBar_Campos.Items.AddRange(new ToolStripItem[7] { bt_tool_salvar, bt_tool_deletar, bt_tool_limpar_campos, bt_tool_consultar, bt_tool_atualizar_produto, txtPesquisar_toolBar, srcProdutoToolCmd });
		ToolBar_Campos.Location = new Point(0, 0);
		ToolBar_Campos.Name = "ToolBar_Campos";
		ToolBar_Campos.Size = new Size(704, 25);
		ToolBar_Campos.TabIndex = 35;
		ToolBar_Campos.Text = coi.cpt.Ki();
		bt_tool_salvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bt_tool_salvar.Image = (System.Drawing.Image)componentResourceManager.GetObject("rel_imagens_tools.rel_imagens_tools_salvar_tool");
		bt_tool_salvar.ImageTransparentColor = Color.Magenta;
		bt_tool_salvar.Name = "bt_tool_salvar";
		bt_tool_salvar.Size = new Size(23, 22);
		bt_tool_salvar.Text = coi.cpt.KK();
		bt_tool_salvar.Click += bt_tool_salvar_Click;
		bt_tool_deletar.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bt_tool_deletar.Image = (System.Drawing.Image)componentResourceManager.GetObject("rel_imagens_tools.rel_imagens_trash_tool");
		bt_tool_deletar.ImageTransparentColor = Color.Magenta;
		bt_tool_deletar.Name = "bt_tool_deletar";
		bt_tool_deletar.Size = new Size(23, 22);
		bt_tool_deletar.Text = coi.cpt.bF();
		bt_tool_deletar.Click += bt_tool_deletar_Click;
		bt_tool_limpar_campos.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bt_tool_limpar_campos.Image = (System.Drawing.Image)componentResourceManager.GetObject("rel_imagens_tools.rel_imagens_eraser_tool");
		bt_tool_limpar_campos.ImageTransparentColor = Color.Magenta;
		bt_tool_limpar_campos.Name = "bt_tool_limpar_campos";
		bt_tool_limpar_campos.Size = new Size(23, 22);
		bt_tool_limpar_campos.Text = coi.cpt.Km();
		bt_tool_limpar_campos.Click += bt_tool_limpar_campos_Click;
		bt_tool_consultar.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bt_tool_consultar.Image = (System.Drawing.Image)componentResourceManager.GetObject("rel_imagens_tools.rel_imagens_search_tool");
		bt_tool_consultar.ImageTransparentColor = Color.Magenta;
		bt_tool_consultar.Name = "bt_tool_consultar";
		bt_tool_consultar.Size = new Size(23, 22);
		bt_tool_consultar.Text = coi.cpt.KO();
		bt_tool_consultar.Click += bt_tool_consultar_Click;
		bt_tool_atualizar_produto.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bt_tool_atualizar_produto.Image = (System.Drawing.Image)componentResourceManager.GetObject("rel_imagens_tools.rel_imagens_modificar_tool");
		bt_tool_atualizar_produto.ImageTransparentColor = Color.Magenta;
		bt_tool_atualizar_produto.Name = "bt_tool_atualizar_produto";
		bt_tool_atualizar_produto.Size = new Size(23, 22);
		bt_tool_atualizar_produto.Text = coi.cpt.Kp();
		bt_tool_atualizar_produto.Click += bt_tool_atualizar_produto_Click;
		txtPesquisar_toolBar.Font = new Font(coi.cpt.cx(), 9f);
		txtPesquisar_toolBar.Name = "txtPesquisar_toolBar";
		txtPesquisar_toolBar.Size = new Size(100, 25);
		txtPesquisar_toolBar.TextChanged += txtPesquisar_toolBar_TextChanged;
		srcProdutoToolCmd.DisplayStyle = ToolStripItemDisplayStyle.Image;
		srcProdutoToolCmd.Image = (System.Drawing.Image)componentResourceManager.GetObject("rel_imagens_tools.rel_imagens_pesquisar_tool");
		srcProdutoToolCmd.ImageTransparentColor = Color.Magenta;
		srcProdutoToolCmd.Name = "srcProdutoToolCmd";
		srcProdutoToolCmd.Size = new Size(23, 22);
		srcProdutoToolCmd.Text = coi.cpt.jw();
		srcProdutoToolCmd.Click += srcProdutoToolCmd_Click;
		gropProduto.Controls.Add(cboBoxIsento);
		gropProduto.Controls.Add(lblIsento);
		gropProduto.Controls.Add(lblObrigatorio);
		gropProduto.Controls.Add(lblUnidMedida);
		gropProduto.Controls.Add(txtUnidMedidaDescricao);
		gropProduto.Controls.Add(txtUnidMedida);
		gropProduto.Controls.Add(txtGrupoNcm);
		gropProduto.Controls.Add(txtCsosn);
		gropProduto.Controls.Add(txtCest);
		gropProduto.Controls.Add(lblCest);
		gropProduto.Controls.Add(txtDescricao);
		gropProduto.Controls.Add(txtCeanNew);
		gropProduto.Controls.Add(txtNcm);
		gropProduto.Controls.Add(txtCfopDescricao);
		gropProduto.Controls.Add(txtCfopCodigo);
		gropProduto.Controls.Add(txtCodProduto);
		gropProduto.Controls.Add(lblCodigo);
		gropProduto.Controls.Add(lblDescricao);
		gropProduto.Controls.Add(lblCean);
		gropProduto.Controls.Add(lblCfopCodigo);
		gropProduto.Controls.Add(lblNcm);
		gropProduto.Location = new Point(10, 30);
		gropProduto.Name = "gropProduto";
		gropProduto.Size = new Size(513, 304);
		gropProduto.TabIndex = 39;
		gropProduto.TabStop = false;
		gropProduto.Text = coi.cpt.cg();
		cboBoxIsento.BackColor = SystemColors.Control;
		cboBoxIsento.DropDownStyle = ComboBoxStyle.DropDownList;
		cboBoxIsento.FormattingEnabled = true;
		cboBoxIsento.Items.AddRange(new object[1] { coi.cpt.cX() });
		cboBoxIsento.Location = new Point(79, 230);
		cboBoxIsento.Name = "cboBoxIsento";
		cboBoxIsento.Size = new Size(60, 21);
		cboBoxIsento.TabIndex = 19;
		lblIsento.AutoSize = true;
		lblIsento.Location = new Point(2, 233);
		lblIsento.Name = "Label32";
		lblIsento.Size = new Size(74, 13);
		lblIsento.TabIndex = 18;
		lblIsento.Text = coi.cpt.Ks();
		lblObrigatorio.AutoSize = true;
		lblObrigatorio.Location = new Point(228, 22);
		lblObrigatorio.Name = "Label31";
		lblObrigatorio.Size = new Size(11, 13);
		lblObrigatorio.TabIndex = 16;
		lblObrigatorio.Text = coi.cpt.CF();
		lblUnidMedida.AutoSize = true;
		lblUnidMedida.Location = new Point(28, 148);
		lblUnidMedida.Name = "Label29";
		lblUnidMedida.Size = new Size(45, 13);
		lblUnidMedida.TabIndex = 10;
		lblUnidMedida.Text = coi.cpt.Kt();
		txtUnidMedidaDescricao.BackColor = SystemColors.Control;
		txtUnidMedidaDescricao.Location = new Point(143, 141);
		txtUnidMedidaDescricao.Name = "txtUniMedida";
		txtUnidMedidaDescricao.Size = new Size(350, 20);
		txtUnidMedidaDescricao.TabIndex = 9;
		txtUnidMedida.BackColor = SystemColors.Control;
		txtUnidMedida.Location = new Point(79, 141);
		txtUnidMedida.Name = "txtUnidMedida";
		txtUnidMedida.Size = new Size(60, 20);
		txtUnidMedida.TabIndex = 8;
		txtUnidMedida.TextChanged += txtUnidMedida_TextChanged;
		txtGrupoNcm.BackColor = SystemColors.Control;
		txtGrupoNcm.Location = new Point(143, 175);
		txtGrupoNcm.Name = "txtGrupoNcm";
		txtGrupoNcm.Size = new Size(350, 20);
		txtGrupoNcm.TabIndex = 7;
		txtCsosn.BackColor = SystemColors.Control;
		txtCsosn.Location = new Point(143, 204);
		txtCsosn.Name = "txtCsosn";
		txtCsosn.Size = new Size(350, 20);
		txtCsosn.TabIndex = 6;
		txtCest.BackColor = SystemColors.Control;
		txtCest.Enabled = false;
		txtCest.Location = new Point(79, 204);
		txtCest.Name = "txtCest";
		txtCest.Size = new Size(60, 20);
		txtCest.TabIndex = 0;
		lblCest.AutoSize = true;
		lblCest.Location = new Point(38, 207);
		lblCest.Name = "Label16";
		lblCest.Size = new Size(35, 13);
		lblCest.TabIndex = 0;
		lblCest.Text = coi.cpt.jL();
		txtDescricao.CharacterCasing = CharacterCasing.Upper;
		txtDescricao.Location = new Point(79, 47);
		txtDescricao.Name = "txtDescricao";
		txtDescricao.Size = new Size(406, 20);
		txtDescricao.TabIndex = 1;
		txtCeanNew.Location = new Point(79, 83);
		txtCeanNew.Name = "txtCeanNew";
		txtCeanNew.Size = new Size(90, 20);
		txtCeanNew.TabIndex = 2;
		txtNcm.BackColor = SystemColors.Control;
		txtNcm.Location = new Point(79, 175);
		txtNcm.Name = "txtNcm";
		txtNcm.Size = new Size(60, 20);
		txtNcm.TabIndex = 3;
		txtNcm.TextChanged += txtNcm_TextChanged;
		txtCfopDescricao.BackColor = SystemColors.Control;
		txtCfopDescricao.Location = new Point(143, 111);
		txtCfopDescricao.Name = "txtCfopNew";
		txtCfopDescricao.Size = new Size(350, 20);
		txtCfopDescricao.TabIndex = 5;
		txtCfopCodigo.BackColor = SystemColors.Control;
		txtCfopCodigo.Location = new Point(79, 111);
		txtCfopCodigo.Name = "txtCFopNew";
		txtCfopCodigo.Size = new Size(60, 20);
		txtCfopCodigo.TabIndex = 4;
		txtCfopCodigo.TextChanged += txtCfopCodigo_TextChanged;
		txtCfopCodigo.KeyPress += txtCfopCodigo_KeyPress;
		txtCodProduto.Enabled = false;
		txtCodProduto.Location = new Point(79, 19);
		txtCodProduto.Name = "txtCodProduto";
		txtCodProduto.Size = new Size(90, 20);
		txtCodProduto.TabIndex = 0;
		txtCodProduto.TextChanged += txtCodProduto_TextChanged;
		lblCodigo.AutoSize = true;
		lblCodigo.Location = new Point(7, 22);
		lblCodigo.Name = "Label1";
		lblCodigo.Size = new Size(69, 13);
		lblCodigo.TabIndex = 0;
		lblCodigo.Text = coi.cpt.Kz();
		lblDescricao.AutoSize = true;
		lblDescricao.Location = new Point(18, 50);
		lblDescricao.Name = "lblDescricao";
		lblDescricao.Size = new Size(55, 13);
		lblDescricao.TabIndex = 2;
		lblDescricao.Text = coi.cpt.ka();
		lblCean.AutoSize = true;
		lblCean.Location = new Point(18, 86);
		lblCean.Name = "Label13";
		lblCean.Size = new Size(57, 13);
		lblCean.TabIndex = 3;
		lblCean.Text = coi.cpt.kB();
		lblCfopCodigo.AutoSize = true;
		lblCfopCodigo.Location = new Point(9, 118);
		lblCfopCodigo.Name = "Label14";
		lblCfopCodigo.Size = new Size(67, 13);
		lblCfopCodigo.TabIndex = 5;
		lblCfopCodigo.Text = coi.cpt.kC();
		lblNcm.AutoSize = true;
		lblNcm.Location = new Point(17, 178);
		lblNcm.Name = "Label10";
		lblNcm.Size = new Size(56, 13);
		lblNcm.TabIndex = 4;
		lblNcm.Text = coi.cpt.kD();
		gropIpi.Controls.Add(bt_limpar_cfop);
		gropIpi.Controls.Add(txtAliqProd);
		gropIpi.Controls.Add(txtCstCsosn);
		gropIpi.Controls.Add(lblCstCsosn);
		gropIpi.Controls.Add(txtCfop);
		gropIpi.Controls.Add(lblCfop);
		gropIpi.Controls.Add(txtAliquota);
		gropIpi.Controls.Add(lblAliquota);
		gropIpi.Location = new Point(529, 90);
		gropIpi.Name = "gropIpi";
		gropIpi.Size = new Size(164, 135);
		gropIpi.TabIndex = 40;
		gropIpi.TabStop = false;
		gropIpi.Text = coi.cpt.kd();
		bt_limpar_cfop.Location = new Point(85, 105);
		bt_limpar_cfop.Name = "bt_limpar_cfop";
		bt_limpar_cfop.Size = new Size(79, 20);
		bt_limpar_cfop.TabIndex = 8;
		bt_limpar_cfop.Text = coi.cpt.ke();
		bt_limpar_cfop.UseVisualStyleBackColor = true;
		bt_limpar_cfop.Click += bt_limpar_cfop_Click;
		txtAliqProd.Location = new Point(122, 22);
		txtAliqProd.Name = "txtAliqProd";
		txtAliqProd.Size = new Size(34, 20);
		txtAliqProd.TabIndex = 7;
		txtCstCsosn.Location = new Point(85, 22);
		txtCstCsosn.Name = "txtCstCsosn";
		txtCstCsosn.Size = new Size(35, 20);
		txtCstCsosn.TabIndex = 0;
		txtCstCsosn.TextChanged += txtCstCsosn_TextChanged;
		lblCstCsosn.AutoSize = true;
		lblCstCsosn.Location = new Point(9, 29);
		lblCstCsosn.Name = "Label17";
		lblCstCsosn.Size = new Size(70, 13);
		lblCstCsosn.TabIndex = 2;
		lblCstCsosn.Text = coi.cpt.kg();
		txtCfop.Location = new Point(85, 50);
		txtCfop.Name = "txtCfop";
		txtCfop.Size = new Size(35, 20);
		txtCfop.TabIndex = 2;
		txtCfop.Text = coi.cpt.aD();
		lblCfop.AutoSize = true;
		lblCfop.Location = new Point(44, 57);
		lblCfop.Name = "Label18";
		lblCfop.Size = new Size(35, 13);
		lblCfop.TabIndex = 5;
		lblCfop.Text = coi.cpt.Ie();
		txtAliquota.Location = new Point(85, 79);
		txtAliquota.Name = "txtAliquota";
		txtAliquota.Size = new Size(35, 20);
		txtAliquota.TabIndex = 3;
		lblAliquota.AutoSize = true;
		lblAliquota.Location = new Point(32, 79);
		lblAliquota.Name = "Label19";
		lblAliquota.Size = new Size(47, 13);
		lblAliquota.TabIndex = 6;
		lblAliquota.Text = coi.cpt.jV();
		gropIcms.Controls.Add(lblCsosnIpi);
		gropIcms.Controls.Add(txtCsosn_IPI);
		gropIcms.Controls.Add(lblCstIpi);
		gropIcms.Controls.Add(txtCst_ipi);
		gropIcms.Location = new Point(529, 234);
		gropIcms.Name = "gropIcms";
		gropIcms.Size = new Size(164, 96);
		gropIcms.TabIndex = 41;
		gropIcms.TabStop = false;
		gropIcms.Text = coi.cpt.kJ();
		lblCsosnIpi.AutoSize = true;
		lblCsosnIpi.Location = new Point(44, 33);
		lblCsosnIpi.Name = "Label24";
		lblCsosnIpi.Size = new Size(28, 13);
		lblCsosnIpi.TabIndex = 33;
		lblCsosnIpi.Text = coi.cpt.jm();
		txtCsosn_IPI.Location = new Point(80, 30);
		txtCsosn_IPI.Name = "txtCsosn_IPI";
		txtCsosn_IPI.Size = new Size(40, 20);
		txtCsosn_IPI.TabIndex = 32;
		lblCstIpi.AutoSize = true;
		lblCstIpi.Location = new Point(11, 59);
		lblCstIpi.Name = "Label23";
		lblCstIpi.Size = new Size(67, 13);
		lblCstIpi.TabIndex = 31;
		lblCstIpi.Text = coi.cpt.kK();
		txtCst_ipi.Location = new Point(80, 56);
		txtCst_ipi.Name = "txtCst_ipi";
		txtCst_ipi.Size = new Size(40, 20);
		txtCst_ipi.TabIndex = 30;
		chkCst.AutoSize = true;
		chkCst.Location = new Point(541, 30);
		chkCst.Name = "chkCst";
		chkCst.Size = new Size(59, 17);
		chkCst.TabIndex = 42;
		chkCst.Text = coi.cpt.kl();
		chkCst.UseVisualStyleBackColor = true;
		chkCst.CheckedChanged += chkCst_CheckedChanged;
		chkCsosn.AutoSize = true;
		chkCsosn.Location = new Point(614, 30);
		chkCsosn.Name = "chkCsosn";
		chkCsosn.Size = new Size(40, 17);
		chkCsosn.TabIndex = 43;
		chkCsosn.Text = coi.cpt.km();
		chkCsosn.UseVisualStyleBackColor = true;
		chkCsosn.CheckedChanged += chkCsosn_CheckedChanged;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = SystemColors.Control;
		base.ClientSize = new Size(704, 352);
		base.Controls.Add(chkCsosn);
		base.Controls.Add(chkCst);
		base.Controls.Add(gropIcms);
		base.Controls.Add(gropIpi);
		base.Controls.Add(gropProduto);
		base.Controls.Add(ToolBar_Campos);
		base.FormBorderStyle = FormBorderStyle.Fixed3D;
		base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		base.MaximizeBox = false;
		base.Name = "FrmProdutos";
		base.StartPosition = FormStartPosition.CenterScreen;
		Text = coi.cpt.kN();
		base.Load += FrmProdutos_Load;
		ToolBar_Campos.ResumeLayout(false);
		ToolBar_Campos.PerformLayout();
		gropProduto.ResumeLayout(false);
		gropProduto.PerformLayout();
		gropIpi.ResumeLayout(false);
		gropIpi.PerformLayout();
		gropIcms.ResumeLayout(false);
		gropIcms.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
