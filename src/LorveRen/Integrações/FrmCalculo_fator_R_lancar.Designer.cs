using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace LorveRen.Integrações
{
    public class FrmCalculo_fator_R_lancar : Form
    {
        private Label lbl_interno;
        private GroupBox grp_faturamento;
        private Label lbl_externo;
        private GroupBox grp_folha;
        private Label lbl_prolabore;
        private Label lbl_folha;
        private Label lbl_fgts;
        private Label lbl_cpp;
        public TextBox fat_interno;
        public TextBox fat_externo;
        public TextBox txt_prolabore;
        public TextBox txt_folha;
        public TextBox txt_fgts;
        public TextBox txt_cpp;
        public DateTimePicker dt_apuracao;
        public Button btnExcluir;
        public Button btn_Ok;

        public String cnpj_lancado = "";
        public String id_sistema = "";

        private IContainer components = null;

        public FrmCalculo_fator_R_lancar()
        {
            InitializeComponent();
        }

        private void FrmCalculo_fator_R_lancar_Load(object sender, EventArgs e)
        {
            dt_apuracao.Format = DateTimePickerFormat.Custom;
            dt_apuracao.CustomFormat = "MM/yyyy";
            dt_apuracao.ShowUpDown = true;
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (fat_interno.Text == "")
            {
                fat_interno.Text = "0,00";
            }
            if (fat_externo.Text == "")
            {
                fat_externo.Text = "0,00";
            }

            if (txt_folha.Text == "")
            {
                txt_folha.Text = "0,00";
            }
            if (txt_prolabore.Text == "")
            {
                txt_prolabore.Text = "0,00";
            }
            if (txt_cpp.Text == "")
            {
                txt_cpp.Text = "0,00";
            }
            if (txt_fgts.Text == "")
            {
                txt_fgts.Text = "0,00";
            }


            lancar();
        }

        //Informações de Faturamento
        public void lancar()
        {
            
            FrmCalculo_fator_R form1 = Application.OpenForms[Biblioteca.Propriedades_tela.Nome_janela_principal] as FrmCalculo_fator_R;
            if (form1 != null)
            {
                int mes = dt_apuracao.Value.Month;
                int ano = dt_apuracao.Value.Year;
                W_classes.Acesso_dados.faturamento_para_fator_r f = new W_classes.Acesso_dados.faturamento_para_fator_r();
                f.cnpj = cnpj_lancado;

                f.apuracao = new DateTime(dt_apuracao.Value.Year, dt_apuracao.Value.Month, 1);

                try
                {
                    f.interno = Convert.ToDouble(fat_interno.Text.Replace(".", ""));
                    f.externo = Convert.ToDouble(fat_externo.Text.Replace(".", ""));
                    f.Salario = Convert.ToDouble(txt_folha.Text.Replace(".", ""));
                    f.pro_labore = Convert.ToDouble(txt_prolabore.Text.Replace(".", ""));
                    f.cpp = Convert.ToDouble(txt_cpp.Text.Replace(".", ""));
                    f.fgts = Convert.ToDouble(txt_fgts.Text.Replace(".", ""));
                }
                catch (FormatException)
                {
                    MessageBox.Show("Valor inválido.");
                    return;
                }
                String verificar = "";

                //Verificar Cadastrado
                foreach (W_classes.Acesso_dados.faturamento_para_fator_r f1 in form1.lista_faturamento_para_fator_r)
                {
                    if (f1.apuracao == f.apuracao)
                    {
                        if (f1.cnpj == f.cnpj)
                        {
                            f1.interno = f.interno;
                            f1.externo = f.externo;
                            f1.Salario = f.Salario;
                            f1.pro_labore = f.pro_labore;
                            f1.cpp = f.cpp;
                            f1.fgts = f.fgts;

                            verificar = "sim";
                            break;
                        }
                    }
                }


                if (verificar == "")
                {
                    form1.lista_faturamento_para_fator_r.Add(f);
                }
                   

                form1.Fazer_os_calculos_media();
                limpar();
                Application.DoEvents();
            }

        }
        public void limpar()
        {
            fat_interno.Text = "";
            fat_externo.Text = "";
            txt_folha.Text = "";
            txt_prolabore.Text = "";
            txt_cpp.Text = "";
            txt_fgts.Text = "";
        }

        private void fat_interno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

            if ((e.KeyChar == ',' || e.KeyChar == '.') && (fat_interno.Text.EndsWith(",") || fat_interno.Text.EndsWith(".")))
            {
                e.Handled = true;
            }
        }
        private void fat_externo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

            if ((e.KeyChar == ',' || e.KeyChar == '.') && (fat_externo.Text.EndsWith(",") || fat_externo.Text.EndsWith(".")))
            {
                e.Handled = true;
            }
        }
        private void txt_folha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

            if ((e.KeyChar == ',' || e.KeyChar == '.') && (txt_folha.Text.EndsWith(",") || txt_folha.Text.EndsWith(".")))
            {
                e.Handled = true;
            }
        }
        private void txt_prolabore_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

            if ((e.KeyChar == ',' || e.KeyChar == '.') && (txt_prolabore.Text.EndsWith(",") || txt_prolabore.Text.EndsWith(".")))
            {
                e.Handled = true;
            }
        }
        private void txt_cpp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

            if ((e.KeyChar == ',' || e.KeyChar == '.') && (txt_cpp.Text.EndsWith(",") || txt_cpp.Text.EndsWith(".")))
            {
                e.Handled = true;
            }
        }
        private void txt_fgts_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

            if ((e.KeyChar == ',' || e.KeyChar == '.') && (txt_fgts.Text.EndsWith(",") || txt_fgts.Text.EndsWith(".")))
            {
                e.Handled = true;
            }
        }

        private void fat_interno_Leave(object sender, EventArgs e)
        {
            fat_interno.Text = fat_interno.Text.TrimStart(',', '.').TrimEnd(',', '.');
            if (String.IsNullOrEmpty(fat_interno.Text))
            {
                fat_interno.Text = "";
            }
        }
        private void fat_externo_Leave(object sender, EventArgs e)
        {
            fat_externo.Text = fat_externo.Text.TrimStart(',', '.').TrimEnd(',', '.');
            if (String.IsNullOrEmpty(fat_externo.Text))
            {
                fat_externo.Text = "";
            }
        }
        private void txt_folha_Leave(object sender, EventArgs e)
        {
            txt_folha.Text = txt_folha.Text.TrimStart(',', '.').TrimEnd(',', '.');
            if (String.IsNullOrEmpty(txt_folha.Text))
            {
                txt_folha.Text = "";
            }
        }
        private void txt_prolabore_Leave(object sender, EventArgs e)
        {
            txt_prolabore.Text = txt_prolabore.Text.TrimStart(',', '.').TrimEnd(',', '.');
            if (String.IsNullOrEmpty(txt_prolabore.Text))
            {
                txt_prolabore.Text = "";
            }
        }
        private void txt_cpp_Leave(object sender, EventArgs e)
        {
            txt_cpp.Text = txt_cpp.Text.TrimStart(',', '.').TrimEnd(',', '.');
            if (String.IsNullOrEmpty(txt_cpp.Text))
            {
                txt_cpp.Text = "";
            }
        }
        private void txt_fgts_Leave(object sender, EventArgs e)
        {
            txt_fgts.Text = txt_fgts.Text.TrimStart(',', '.').TrimEnd(',', '.');
            if (String.IsNullOrEmpty(txt_fgts.Text))
            {
                txt_fgts.Text = "";
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            FrmCalculo_fator_R form1 = Application.OpenForms[Biblioteca.Propriedades_tela.Nome_janela_principal] as FrmCalculo_fator_R;
            if (form1 != null)
            {
                form1.Excluir_lancamento(id_sistema);
                form1.Fazer_os_calculos_media();
                this.Close();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCalculo_fator_R_lancar));
            this.dt_apuracao = new DateTimePicker();
            this.fat_interno = new TextBox();
            this.lbl_interno = new Label();
            this.grp_faturamento = new GroupBox();
            this.fat_externo = new TextBox();
            this.lbl_externo = new Label();
            this.grp_folha = new GroupBox();
            this.txt_fgts = new TextBox();
            this.lbl_fgts = new Label();
            this.txt_cpp = new TextBox();
            this.lbl_cpp = new Label();
            this.txt_prolabore = new TextBox();
            this.lbl_prolabore = new Label();
            this.txt_folha = new TextBox();
            this.lbl_folha = new Label();
            this.btn_Ok = new Button();
            this.btnExcluir = new Button();
            this.grp_faturamento.SuspendLayout();
            this.grp_folha.SuspendLayout();
            this.SuspendLayout();
            // 
            // dt_apuracao
            // 
            this.dt_apuracao.Format = DateTimePickerFormat.Short;
            this.dt_apuracao.Location = new Point(73, 12);
            this.dt_apuracao.Name = "dt_apuracao";
            this.dt_apuracao.Size = new Size(108, 20);
            this.dt_apuracao.TabIndex = 0;
            // 
            // fat_interno
            // 
            this.fat_interno.Location = new Point(79, 39);
            this.fat_interno.Name = "fat_interno";
            this.fat_interno.Size = new Size(100, 20);
            this.fat_interno.TabIndex = 1;
            this.fat_interno.KeyPress += new KeyPressEventHandler(this.fat_interno_KeyPress);
            this.fat_interno.Leave += new EventHandler(this.fat_interno_Leave);
            // 
            // lbl_interno
            // 
            this.lbl_interno.AutoSize = true;
            this.lbl_interno.Location = new Point(33, 39);
            this.lbl_interno.Name = "lbl_interno";
            this.lbl_interno.Size = new Size(40, 13);
            this.lbl_interno.TabIndex = 2;
            this.lbl_interno.Text = "";
            // 
            // grp_faturamento
            // 
            this.grp_faturamento.Controls.Add(this.fat_externo);
            this.grp_faturamento.Controls.Add(this.lbl_externo);
            this.grp_faturamento.Controls.Add(this.fat_interno);
            this.grp_faturamento.Controls.Add(this.lbl_interno);
            this.grp_faturamento.Location = new Point(18, 50);
            this.grp_faturamento.Name = "grp_faturamento";
            this.grp_faturamento.Size = new Size(200, 100);
            this.grp_faturamento.TabIndex = 3;
            this.grp_faturamento.TabStop = false;
            this.grp_faturamento.Text = "";
            // 
            // fat_externo
            // 
            this.fat_externo.Location = new Point(79, 65);
            this.fat_externo.Name = "fat_externo";
            this.fat_externo.Size = new Size(100, 20);
            this.fat_externo.TabIndex = 3;
            this.fat_externo.KeyPress += new KeyPressEventHandler(this.fat_externo_KeyPress);
            this.fat_externo.Leave += new EventHandler(this.fat_externo_Leave);
            // 
            // lbl_externo
            // 
            this.lbl_externo.AutoSize = true;
            this.lbl_externo.Location = new Point(25, 65);
            this.lbl_externo.Name = "lbl_externo";
            this.lbl_externo.Size = new Size(43, 13);
            this.lbl_externo.TabIndex = 4;
            this.lbl_externo.Text = "";
            // 
            // grp_folha
            // 
            this.grp_folha.Controls.Add(this.txt_fgts);
            this.grp_folha.Controls.Add(this.lbl_fgts);
            this.grp_folha.Controls.Add(this.txt_cpp);
            this.grp_folha.Controls.Add(this.lbl_cpp);
            this.grp_folha.Controls.Add(this.txt_prolabore);
            this.grp_folha.Controls.Add(this.lbl_prolabore);
            this.grp_folha.Controls.Add(this.txt_folha);
            this.grp_folha.Controls.Add(this.lbl_folha);
            this.grp_folha.Location = new Point(18, 156);
            this.grp_folha.Name = "grp_folha";
            this.grp_folha.Size = new Size(200, 157);
            this.grp_folha.TabIndex = 5;
            this.grp_folha.TabStop = false;
            this.grp_folha.Text = "";
            // 
            // txt_fgts
            // 
            this.txt_fgts.Location = new Point(79, 114);
            this.txt_fgts.Name = "txt_fgts";
            this.txt_fgts.Size = new Size(100, 20);
            this.txt_fgts.TabIndex = 7;
            this.txt_fgts.KeyPress += new KeyPressEventHandler(this.txt_fgts_KeyPress);
            this.txt_fgts.Leave += new EventHandler(this.txt_fgts_Leave);
            // 
            // lbl_fgts
            // 
            this.lbl_fgts.AutoSize = true;
            this.lbl_fgts.Location = new Point(33, 114);
            this.lbl_fgts.Name = "lbl_fgts";
            this.lbl_fgts.Size = new Size(35, 13);
            this.lbl_fgts.TabIndex = 8;
            this.lbl_fgts.Text = "";
            // 
            // txt_cpp
            // 
            this.txt_cpp.Location = new Point(79, 91);
            this.txt_cpp.Name = "txt_cpp";
            this.txt_cpp.Size = new Size(100, 20);
            this.txt_cpp.TabIndex = 5;
            this.txt_cpp.KeyPress += new KeyPressEventHandler(this.txt_cpp_KeyPress);
            this.txt_cpp.Leave += new EventHandler(this.txt_cpp_Leave);
            // 
            // lbl_cpp
            // 
            this.lbl_cpp.AutoSize = true;
            this.lbl_cpp.Location = new Point(40, 91);
            this.lbl_cpp.Name = "lbl_cpp";
            this.lbl_cpp.Size = new Size(28, 13);
            this.lbl_cpp.TabIndex = 6;
            this.lbl_cpp.Text = "";
            // 
            // txt_prolabore
            // 
            this.txt_prolabore.Location = new Point(79, 65);
            this.txt_prolabore.Name = "txt_prolabore";
            this.txt_prolabore.Size = new Size(100, 20);
            this.txt_prolabore.TabIndex = 3;
            this.txt_prolabore.KeyPress += new KeyPressEventHandler(this.txt_prolabore_KeyPress);
            this.txt_prolabore.Leave += new EventHandler(this.txt_prolabore_Leave);
            // 
            // lbl_prolabore
            // 
            this.lbl_prolabore.AutoSize = true;
            this.lbl_prolabore.Location = new Point(11, 65);
            this.lbl_prolabore.Name = "lbl_prolabore";
            this.lbl_prolabore.Size = new Size(62, 13);
            this.lbl_prolabore.TabIndex = 4;
            this.lbl_prolabore.Text = "";
            // 
            // txt_folha
            // 
            this.txt_folha.Location = new Point(79, 39);
            this.txt_folha.Name = "txt_folha";
            this.txt_folha.Size = new Size(100, 20);
            this.txt_folha.TabIndex = 1;
            this.txt_folha.KeyPress += new KeyPressEventHandler(this.txt_folha_KeyPress);
            this.txt_folha.Leave += new EventHandler(this.txt_folha_Leave);
            // 
            // lbl_folha
            // 
            this.lbl_folha.AutoSize = true;
            this.lbl_folha.Location = new Point(40, 39);
            this.lbl_folha.Name = "lbl_folha";
            this.lbl_folha.Size = new Size(33, 13);
            this.lbl_folha.TabIndex = 2;
            this.lbl_folha.Text = "";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new Point(143, 324);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(75, 23);
            this.btn_Ok.TabIndex = 6;
            this.btn_Ok.Text = "";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new Point(18, 324);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new Size(75, 23);
            this.btnExcluir.TabIndex = 7;
            this.btnExcluir.Text = "";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Visible = false;
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // FrmCalculo_fator_R_lancar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(241, 359);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.grp_folha);
            this.Controls.Add(this.grp_faturamento);
            this.Controls.Add(this.dt_apuracao);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCalculo_fator_R_lancar";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(this.FrmCalculo_fator_R_lancar_Load);
            this.grp_faturamento.ResumeLayout(false);
            this.grp_faturamento.PerformLayout();
            this.grp_folha.ResumeLayout(false);
            this.grp_folha.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
