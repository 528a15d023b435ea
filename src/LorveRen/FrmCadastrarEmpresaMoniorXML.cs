/*
 * Windows Forms dialog that registers, updates or deletes a company monitored for XML documents,
 * tied to a digital certificate chosen from the current user's certificate store. On load it
 * preselects the first event option. When the monitoring form is open, it also copies the company
 * selected in that form's list into the fields and records its id_sistema. Picking a certificate
 * fills the serial and expiry and, from the certificate subject, the company name and the
 * formatted CNPJ. Saving reloads the stored companies from Monitor_de_XML, inserts when no stored
 * CNPJ matches the field with its separators stripped and updates otherwise. It then closes and
 * refreshes the monitoring form's list, while deleting uses the id_sistema captured on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Security.Cryptography.X509Certificates;
using LorveRen.W_classes;

namespace LorveRen
{
    using cpt = coi.cpt;

    public class FrmCadastrarEmpresaMoniorXML : Form
    {
        private Label lblCnpj;

        private Label lblUf;

        private Label lblRazaoSocial;

        private Label lblSerial;

        private Label lblVencimento;

        private Label lblEvento;

        private Button btnSelecionarCertificado;

        public TextBox txtcnpj_cpf;

        public ComboBox cb_uf;

        public TextBox txtRazaosocial;

        public TextBox txtserialcertificado;

        public TextBox txtVencimentocertificado;

        public ComboBox cbEvento;

        public TextBox txtnsuNFe;

        public Label lblnsu_nfe;

        public TextBox txtnsuCTe;

        public Label lblnsu_cte;

        public TextBox txtultimom;

        public Label label1;

        private ToolStrip toolStrip;

        private ToolStripButton tool_salvar;

        public ToolStripButton tool_consulta;

        public ToolStripButton tool_excluir;

        private ToolStripButton tool_limpar;

        public string conexao_banco_de_dados_monitorXML = cpt.E();

        public string UsuarioLogado = cpt.E();

        public string serialcertificado = cpt.E();

        public string cnpj = cpt.E();

        public string UF_consulta = cpt.E();

        /// <summary>
        /// Set only in AbrirEmpresaMonitoramento when a selected company is matched;
        /// tool_excluir_Click deletes by this value, so without a loaded company it still holds its
        /// initial value.
        /// </summary>
        public string id_sistema = cpt.E();

        /// <summary>
        /// Set by tool_salvar_Click after scanning the stored companies; true routes the save to
        /// AtualizarEmpresa instead of InserirEmpresa.
        /// </summary>
        public bool achou = false;

        private Monitor_de_XML monitor = new Monitor_de_XML();

        private Acesso_dados acessoDados = new Acesso_dados();

        private IContainer components = null;

        public FrmCadastrarEmpresaMoniorXML()
        {
            InitializeComponent();
        }

        private void FrmCadastrarEmpresaMoniorXML_Load(object sender, EventArgs e)
        {
            // Selects the first of the two event options added in InitializeComponent;
            // AbrirEmpresaMonitoramento runs next and overwrites it when a company is loaded.
            cbEvento.Text = cpt.Ir();
            AbrirEmpresaMonitoramento();
        }

        private void btnSelecionarCertificado_Click(object sender, EventArgs e)
        {
            certificados();
        }

        public void certificados()
        {
            // Opens the current user's store named by cpt.IS(), keeps only certificates valid at
            // this moment and lets the user pick from them with multi-selection enabled.
            X509Store store = new X509Store(cpt.IS(), StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection todos = store.Certificates;
            X509Certificate2Collection validos = todos.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
            X509Certificate2Collection selecionados = X509Certificate2UI.SelectFromCollection(validos, cpt.Is(), cpt.IT(), X509SelectionFlag.MultiSelection);
            store.Close();
            X509Certificate2Enumerator enumerador = selecionados.GetEnumerator();
            // Each selected certificate rewrites the same fields, so with several chosen the last
            // one's values remain.
            while (enumerador.MoveNext())
            {
                X509Certificate2 certificado = enumerador.Current;
                // Reset for each certificate so a subject without the cpt.It() marker leaves no
                // name from an earlier certificate.
                txtRazaosocial.Text = cpt.E();
                try
                {
                    byte[] dadosBrutos = certificado.RawData;
                    serialcertificado = certificado.SerialNumber;
                    txtserialcertificado.Text = serialcertificado;
                    if (certificado.Subject.Contains(cpt.It()))
                    {
                        // Example: subject "CN=ACME LTDA:12345678000195" splits at the colon;
                        // Substring(3) drops the first three characters, giving "ACME LTDA", and
                        // the second part yields the 14-character CNPJ. Fewer than two parts would
                        // throw outside the caught exception type.
                        string[] partes = certificado.Subject.Split(new char[1] { ':' });
                        txtRazaosocial.Text = acessoDados.EncryptString(partes[0].Substring(3));
                        cnpj = partes[1].Length >= 14 ? partes[1].Substring(0, 14) : partes[1];
                        // The CNPJ field is only filled when it holds the cpt.E() value, so an
                        // existing entry is kept, and a number shorter than 14 characters is never
                        // written.
                        if (cnpj.Length == 14 && txtcnpj_cpf.Text == cpt.E())
                        {
                            // For 12345678000195, the groups are 12, 345, 678, 0001 and 95.
                            // cpt.aA() follows the first two groups, cpt.aa() the third and
                            // cpt.aB() the fourth; save and load strip these three separators
                            // again.
                            txtcnpj_cpf.Text = acessoDados.EncryptString(cnpj.Substring(0, 2) + cpt.aA() + cnpj.Substring(2, 3) + cpt.aA() + cnpj.Substring(5, 3) + cpt.aa() + cnpj.Substring(8, 4) + cpt.aB() + cnpj.Substring(12, 2));
                        }
                    }
                    txtVencimentocertificado.Text = certificado.GetExpirationDateString();
                }
                catch (System.Security.Cryptography.CryptographicException) { }
            }
            store.Close();
        }

        private void tool_salvar_Click(object sender, EventArgs e)
        {
            // Same required-field check that InserirEmpresa and AtualizarEmpresa repeat; the NSU
            // fields and txtultimom are not required.
            if (txtcnpj_cpf.Text == cpt.E() || cb_uf.Text == cpt.E() || txtRazaosocial.Text == cpt.E() || txtserialcertificado.Text == cpt.E() || txtVencimentocertificado.Text == cpt.E() || cbEvento.Text == cpt.E())
            {
                MessageBox.Show(cpt.IV(), cpt.af(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            achou = false;
            // Reloads the stored companies so the match below is made against current data.
            monitor.ConsultarEmpresas();
            foreach (Monitor_de_XML.Empresas empresa in monitor.lst_Empresas)
            {
                // Stored CNPJs are compared without the three separators that the certificate step
                // and AbrirEmpresaMonitoramento add to the displayed text.
                if (empresa.cnpj == txtcnpj_cpf.Text.Replace(cpt.aA(), cpt.E()).Replace(cpt.aa(), cpt.E()).Replace(cpt.aB(), cpt.E()))
                {
                    achou = true;
                    break;
                }
            }
            if (!achou)
            {
                InserirEmpresa();
                MessageBox.Show(cpt.IU(), cpt.af());
                Close();
            }
            else
            {
                AtualizarEmpresa();
                MessageBox.Show(cpt.Iu(), cpt.af());
                Close();
            }
            // The monitoring form is looked up by the name cpt.Ct() and refreshed after this
            // dialog closes, so it shows the inserted or updated company.
            Frmmonitoramento frm = Application.OpenForms[cpt.Ct()] as Frmmonitoramento;
            if (frm != null)
            {
                frm.ListaDeEmpresas();
            }
        }

        public void InserirEmpresa()
        {
            // Every listed field must be non-empty. If one is empty, only a message appears; the
            // save handler checks the same fields before calling.
            if (txtcnpj_cpf.Text != cpt.E() && cb_uf.Text != cpt.E() && txtRazaosocial.Text != cpt.E() && txtserialcertificado.Text != cpt.E() && txtVencimentocertificado.Text != cpt.E() && cbEvento.Text != cpt.E())
            {
                UF_consulta = cb_uf.Text;
                // The value derived from the UF by monitor.ufestado is passed along with the raw
                // UF text; UF_consulta keeps the raw text.
                string text = monitor.ufestado(cb_uf.Text);
                string cnpj_cpf = txtcnpj_cpf.Text.Replace(cpt.aA(), cpt.E()).Replace(cpt.aa(), cpt.E()).Replace(cpt.aB(), cpt.E());
                monitor.InserirEmpresa(cnpj_cpf, cb_uf.Text, txtRazaosocial.Text, txtserialcertificado.Text, txtVencimentocertificado.Text, cbEvento.Text, text, txtnsuNFe.Text, txtnsuCTe.Text);
            }
            else
            {
                MessageBox.Show(cpt.IV(), cpt.af(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void AtualizarEmpresa()
        {
            if (txtcnpj_cpf.Text != cpt.E() && cb_uf.Text != cpt.E() && txtRazaosocial.Text != cpt.E() && txtserialcertificado.Text != cpt.E() && txtVencimentocertificado.Text != cpt.E() && cbEvento.Text != cpt.E())
            {
                UF_consulta = cb_uf.Text;
                string text = monitor.ufestado(cb_uf.Text);
                string cnpj_cpf = txtcnpj_cpf.Text.Replace(cpt.aA(), cpt.E()).Replace(cpt.aa(), cpt.E()).Replace(cpt.aB(), cpt.E());
                // Unlike the insert, the update also sends txtultimom, which
                // AbrirEmpresaMonitoramento fills from ultima_verificacao_NFE.
                monitor.AtualizandoEmpresa(cnpj_cpf, cb_uf.Text, txtRazaosocial.Text, txtserialcertificado.Text, txtVencimentocertificado.Text, cbEvento.Text, text, txtnsuNFe.Text, txtnsuCTe.Text, txtultimom.Text);
            }
            else
            {
                MessageBox.Show(cpt.IV(), cpt.af(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void AbrirEmpresaMonitoramento()
        {
            string text = cpt.E();
            Frmmonitoramento frm = Application.OpenForms[cpt.Ct()] as Frmmonitoramento;
            if (frm != null)
            {
                monitor.lst_Empresas.Clear();
                monitor.ConsultarEmpresas();
                // Walks the monitoring list in order and loads the first selected row whose third
                // column matches a stored CNPJ after separator stripping.
                for (int selecIndice = 0; selecIndice < frm.list_empresas.Items.Count; selecIndice++)
                {
                    if (frm.list_empresas.Items[selecIndice].Selected)
                    {
                        foreach (Monitor_de_XML.Empresas empresa in monitor.lst_Empresas)
                        {
                            if (empresa.cnpj == frm.list_empresas.Items[selecIndice].SubItems[2].Text.Replace(cpt.aA(), cpt.E()).Replace(cpt.aa(), cpt.E()).Replace(cpt.aB(), cpt.E()))
                            {
                                txtcnpj_cpf.Text = acessoDados.EncryptString(empresa.cnpj);
                                cb_uf.Text = empresa.uf;
                                txtRazaosocial.Text = acessoDados.EncryptString(empresa.razao_social);
                                txtserialcertificado.Text = empresa.serial_certificado;
                                txtVencimentocertificado.Text = empresa.vencimento;
                                cbEvento.Text = empresa.ciencia_operacao;
                                txtultimom.Text = empresa.ultima_verificacao_NFE;
                                txtnsuNFe.Text = empresa.ultimo_nsu;
                                txtnsuCTe.Text = empresa.ultimo_nsu_fretes;
                                id_sistema = empresa.id_sistema;
                                // A non-cpt.E() value in text marks the match and ends the outer
                                // loop below.
                                text = cpt.CP();
                                break;
                            }
                        }
                    }
                    if (text != cpt.E())
                    {
                        break;
                    }
                }
            }
        }

        private void tool_excluir_Click(object sender, EventArgs e)
        {
            // Deletes by the id_sistema captured on load without a confirmation step, then
            // refreshes the monitoring list.
            monitor.ExcluirEmpresadoGrupo(id_sistema);

            Frmmonitoramento frm = Application.OpenForms[cpt.Ct()] as Frmmonitoramento;
            if (frm != null)
            {
                frm.ListaDeEmpresas();
            }
            MessageBox.Show(cpt.Iv(), cpt.af(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void tool_limpar_Click(object sender, EventArgs e)
        {
            // Clears only the visible fields; id_sistema, cnpj and serialcertificado keep their
            // values.
            txtcnpj_cpf.Text = cpt.E();
            cb_uf.Text = cpt.E();
            txtRazaosocial.Text = cpt.E();
            txtserialcertificado.Text = cpt.E();
            txtVencimentocertificado.Text = cpt.E();
            cbEvento.Text = cpt.E();
            txtultimom.Text = cpt.E();
            txtnsuNFe.Text = cpt.E();
            txtnsuCTe.Text = cpt.E();
            // Processes pending window messages so the cleared fields repaint before the handler
            // returns.
            Application.DoEvents();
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
        /// Builds the layout: 27 UF options, two event options, the hidden label1, and toolbar
        /// buttons whose images come from the form's resources. Save, delete and clear are wired to
        /// handlers here, as are the certificate button and Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCadastrarEmpresaMoniorXML));
            this.txtcnpj_cpf = new TextBox();
            this.lblCnpj = new Label();
            this.lblUf = new Label();
            this.cb_uf = new ComboBox();
            this.lblRazaoSocial = new Label();
            this.txtRazaosocial = new TextBox();
            this.txtserialcertificado = new TextBox();
            this.lblSerial = new Label();
            this.txtVencimentocertificado = new TextBox();
            this.lblVencimento = new Label();
            this.cbEvento = new ComboBox();
            this.lblEvento = new Label();
            this.btnSelecionarCertificado = new Button();
            this.txtnsuNFe = new TextBox();
            this.lblnsu_nfe = new Label();
            this.txtnsuCTe = new TextBox();
            this.lblnsu_cte = new Label();
            this.txtultimom = new TextBox();
            this.label1 = new Label();
            this.toolStrip = new ToolStrip();
            this.tool_salvar = new ToolStripButton();
            this.tool_consulta = new ToolStripButton();
            this.tool_excluir = new ToolStripButton();
            this.tool_limpar = new ToolStripButton();
            this.toolStrip.SuspendLayout();
            base.SuspendLayout();
            this.txtcnpj_cpf.Location = new System.Drawing.Point(121, 71);
            this.txtcnpj_cpf.Name = cpt.IW();
            this.txtcnpj_cpf.Size = new System.Drawing.Size(341, 20);
            this.txtcnpj_cpf.TabIndex = 1;
            this.lblCnpj.AutoSize = true;
            this.lblCnpj.Location = new System.Drawing.Point(43, 74);
            this.lblCnpj.Name = cpt.Bq();
            this.lblCnpj.Size = new System.Drawing.Size(34, 13);
            this.lblCnpj.TabIndex = 2;
            this.lblCnpj.Text = cpt.o();
            this.lblUf.AutoSize = true;
            this.lblUf.Location = new System.Drawing.Point(91, 110);
            this.lblUf.Name = cpt.Bp();
            this.lblUf.Size = new System.Drawing.Size(24, 13);
            this.lblUf.TabIndex = 3;
            this.lblUf.Text = cpt.By();
            this.cb_uf.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_uf.FormattingEnabled = true;
            this.cb_uf.Items.AddRange(new object[27]
            {
            cpt.Iw(),
            cpt.IX(),
            cpt.Ix(),
            cpt.IY(),
            cpt.Iy(),
            cpt.IZ(),
            cpt.Iz(),
            cpt.cX(),
            cpt.iA(),
            cpt.ia(),
            cpt.iB(),
            cpt.ib(),
            cpt.iC(),
            cpt.ic(),
            cpt.iD(),
            cpt.id(),
            cpt.iE(),
            cpt.ie(),
            cpt.iF(),
            cpt.@if(),
            cpt.iG(),
            cpt.ig(),
            cpt.iH(),
            cpt.ih(),
            cpt.iI(),
            cpt.ii(),
            cpt.iJ()
            });
            this.cb_uf.Location = new System.Drawing.Point(121, 107);
            this.cb_uf.Name = cpt.ij();
            this.cb_uf.Size = new System.Drawing.Size(114, 21);
            this.cb_uf.TabIndex = 4;
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.Location = new System.Drawing.Point(12, 148);
            this.lblRazaoSocial.Name = cpt.Bo();
            this.lblRazaoSocial.Size = new System.Drawing.Size(103, 13);
            this.lblRazaoSocial.TabIndex = 5;
            this.lblRazaoSocial.Text = cpt.iK();
            this.txtRazaosocial.Location = new System.Drawing.Point(121, 145);
            this.txtRazaosocial.Name = cpt.ik();
            this.txtRazaosocial.Size = new System.Drawing.Size(341, 20);
            this.txtRazaosocial.TabIndex = 6;
            this.txtserialcertificado.Location = new System.Drawing.Point(121, 181);
            this.txtserialcertificado.Name = cpt.iL();
            this.txtserialcertificado.Size = new System.Drawing.Size(341, 20);
            this.txtserialcertificado.TabIndex = 8;
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(25, 184);
            this.lblSerial.Name = cpt.BN();
            this.lblSerial.Size = new System.Drawing.Size(90, 13);
            this.lblSerial.TabIndex = 7;
            this.lblSerial.Text = cpt.il();
            this.txtVencimentocertificado.Location = new System.Drawing.Point(121, 218);
            this.txtVencimentocertificado.Name = cpt.iM();
            this.txtVencimentocertificado.Size = new System.Drawing.Size(114, 20);
            this.txtVencimentocertificado.TabIndex = 10;
            this.lblVencimento.AutoSize = true;
            this.lblVencimento.Location = new System.Drawing.Point(49, 221);
            this.lblVencimento.Name = cpt.BX();
            this.lblVencimento.Size = new System.Drawing.Size(66, 13);
            this.lblVencimento.TabIndex = 9;
            this.lblVencimento.Text = cpt.im();
            this.cbEvento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEvento.FormattingEnabled = true;
            this.cbEvento.Items.AddRange(new object[2]
            {
            cpt.Ir(),
            cpt.iN()
            });
            this.cbEvento.Location = new System.Drawing.Point(121, 256);
            this.cbEvento.Name = cpt.@in();
            this.cbEvento.Size = new System.Drawing.Size(114, 21);
            this.cbEvento.TabIndex = 12;
            this.lblEvento.AutoSize = true;
            this.lblEvento.Location = new System.Drawing.Point(10, 259);
            this.lblEvento.Name = cpt.Bu();
            this.lblEvento.Size = new System.Drawing.Size(108, 13);
            this.lblEvento.TabIndex = 11;
            this.lblEvento.Text = cpt.iO();
            this.btnSelecionarCertificado.Location = new System.Drawing.Point(28, 32);
            this.btnSelecionarCertificado.Name = cpt.io();
            this.btnSelecionarCertificado.Size = new System.Drawing.Size(434, 23);
            this.btnSelecionarCertificado.TabIndex = 13;
            this.btnSelecionarCertificado.Text = cpt.iP();
            this.btnSelecionarCertificado.UseVisualStyleBackColor = true;
            this.btnSelecionarCertificado.Click += this.btnSelecionarCertificado_Click;
            this.txtnsuNFe.Location = new System.Drawing.Point(121, 283);
            this.txtnsuNFe.Name = cpt.ip();
            this.txtnsuNFe.Size = new System.Drawing.Size(114, 20);
            this.txtnsuNFe.TabIndex = 17;
            this.lblnsu_nfe.AutoSize = true;
            this.lblnsu_nfe.Location = new System.Drawing.Point(59, 286);
            this.lblnsu_nfe.Name = cpt.iQ();
            this.lblnsu_nfe.Size = new System.Drawing.Size(56, 13);
            this.lblnsu_nfe.TabIndex = 16;
            this.lblnsu_nfe.Text = cpt.iq();
            this.txtnsuCTe.Location = new System.Drawing.Point(358, 282);
            this.txtnsuCTe.Name = cpt.iR();
            this.txtnsuCTe.Size = new System.Drawing.Size(104, 20);
            this.txtnsuCTe.TabIndex = 19;
            this.lblnsu_cte.AutoSize = true;
            this.lblnsu_cte.Location = new System.Drawing.Point(261, 289);
            this.lblnsu_cte.Name = cpt.ir();
            this.lblnsu_cte.Size = new System.Drawing.Size(56, 13);
            this.lblnsu_cte.TabIndex = 18;
            this.lblnsu_cte.Text = cpt.iS();
            this.txtultimom.Location = new System.Drawing.Point(358, 256);
            this.txtultimom.Name = cpt.@is();
            this.txtultimom.Size = new System.Drawing.Size(104, 20);
            this.txtultimom.TabIndex = 21;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(241, 259);
            this.label1.Name = cpt.BS();
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = cpt.iT();
            this.label1.Visible = false;
            this.toolStrip.Items.AddRange(new ToolStripItem[4] { this.tool_salvar, this.tool_consulta, this.tool_excluir, this.tool_limpar });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = cpt.ba();
            this.toolStrip.Size = new System.Drawing.Size(474, 25);
            this.toolStrip.TabIndex = 58;
            this.toolStrip.Text = cpt.ba();
            this.tool_salvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tool_salvar.Image = (Image)resources.GetObject(cpt.bB());
            this.tool_salvar.ImageTransparentColor = Color.Magenta;
            this.tool_salvar.Name = cpt.bb();
            this.tool_salvar.Size = new System.Drawing.Size(23, 22);
            this.tool_salvar.Text = cpt.bC();
            this.tool_salvar.Click += this.tool_salvar_Click;
            this.tool_consulta.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tool_consulta.Image = (Image)resources.GetObject(cpt.bc());
            this.tool_consulta.ImageTransparentColor = Color.Magenta;
            this.tool_consulta.Name = cpt.bD();
            this.tool_consulta.Size = new System.Drawing.Size(23, 22);
            this.tool_consulta.Text = cpt.bd();
            this.tool_excluir.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tool_excluir.Image = (Image)resources.GetObject(cpt.bE());
            this.tool_excluir.ImageTransparentColor = Color.Magenta;
            this.tool_excluir.Name = cpt.be();
            this.tool_excluir.Size = new System.Drawing.Size(23, 22);
            this.tool_excluir.Text = cpt.bF();
            this.tool_excluir.Click += this.tool_excluir_Click;
            this.tool_limpar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tool_limpar.Image = (Image)resources.GetObject(cpt.it());
            this.tool_limpar.ImageTransparentColor = Color.Magenta;
            this.tool_limpar.Name = cpt.iU();
            this.tool_limpar.Size = new System.Drawing.Size(23, 22);
            this.tool_limpar.Text = cpt.iu();
            this.tool_limpar.Click += this.tool_limpar_Click;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(474, 316);
            base.Controls.Add(this.toolStrip);
            base.Controls.Add(this.txtultimom);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtnsuCTe);
            base.Controls.Add(this.lblnsu_cte);
            base.Controls.Add(this.txtnsuNFe);
            base.Controls.Add(this.lblnsu_nfe);
            base.Controls.Add(this.btnSelecionarCertificado);
            base.Controls.Add(this.cbEvento);
            base.Controls.Add(this.lblEvento);
            base.Controls.Add(this.txtVencimentocertificado);
            base.Controls.Add(this.lblVencimento);
            base.Controls.Add(this.txtserialcertificado);
            base.Controls.Add(this.lblSerial);
            base.Controls.Add(this.txtRazaosocial);
            base.Controls.Add(this.lblRazaoSocial);
            base.Controls.Add(this.cb_uf);
            base.Controls.Add(this.lblUf);
            base.Controls.Add(this.lblCnpj);
            base.Controls.Add(this.txtcnpj_cpf);
            base.Icon = (Icon)resources.GetObject(cpt.M());
            base.MaximizeBox = false;
            base.Name = cpt.iV();
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = cpt.bT();
            base.Load += this.FrmCadastrarEmpresaMoniorXML_Load;
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
