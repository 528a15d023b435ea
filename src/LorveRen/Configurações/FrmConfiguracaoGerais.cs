/*
 * Edits general settings in a dialog: a folder for saving XML files, an on/off flag with start and
 * end times for each weekday, and a billing formula. Loading reads the stored record through
 * acesso_dados and spreads its packed weekday string over fourteen time pickers and seven
 * checkboxes. Saving packs the same controls back into that string and then inserts or updates the
 * record. Each weekday checkbox enables or disables its two pickers, and load disables them all
 * first, so only days read as active are editable when the form opens. A separate asynchronous
 * method stores a weekday name taken from an online time service in a public field.
 */
using LorveRen.W_classes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace LorveRen.Configurações
{
    public class FrmConfiguracaoGerais : Form
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label1;
        private Button button2;
        private TextBox TXT_local_salvar;
        private GroupBox groupBox1;
        private FolderBrowserDialog folderBrowserDialog1;
        private ToolStrip toolStrip;
        private ToolStripButton btn_incluir;
        public ToolStripButton tool_consulta;
        public ToolStripButton tool_excluir;
        private CheckBox chk_domingo;
        private CheckBox chk_sabado;
        private CheckBox chk_sexta;
        private CheckBox chk_quinta;
        private CheckBox chk_quarta;
        private CheckBox chk_terca;
        private CheckBox chk_segunda;
        private DateTimePicker dtp_segunda_inicial;
        private GroupBox grp_horas;
        private GroupBox grp_inicio;
        private DateTimePicker dtp_domingo_inicial;
        private DateTimePicker dtp_sabado_inicial;
        private DateTimePicker dtp_sexta_inicial;
        private DateTimePicker dtp_quinta_inicial;
        private DateTimePicker dtp_quarta_inicial;
        private DateTimePicker dtp_terca_inicial;
        private GroupBox grp_fim;
        private DateTimePicker dtp_domingo_final;
        private DateTimePicker dtp_sabado_final;
        private DateTimePicker dtp_sexta_final;
        private DateTimePicker dtp_quinta_final;
        private DateTimePicker dtp_quarta_final;
        private DateTimePicker dtp_terca_final;
        private DateTimePicker dtp_segunda_final;
        private TabPage tabPage2;
        private TextBox TXT_formula;
        private Label label2;
        public string conexao_banco_de_dados_monitorXML = string.Empty;
        public string local = string.Empty;
        private Monitor_de_XML monitor_De_XML = new Monitor_de_XML();
        /// <summary>
        /// Shared by load and save: Selecionarconfiguracao_gerais fills lista_configuracao_gerais,
        /// and both methods read that list afterwards.
        /// </summary>
        private Acesso_dados acesso_dados = new Acesso_dados();
        private Girar_pag_A _girar_pag_A = new Girar_pag_A();
        /// <summary>
        /// Set only by PesquisarHoraNaInternet and stays empty until a lookup succeeds.
        /// </summary>
        public string diaDaSemana = string.Empty;
        private IContainer components = null;

        public FrmConfiguracaoGerais()
        {
            this.InitializeComponent();
        }

        private void FrmConfiguracaoGerais_Load(object sender, EventArgs e)
        {
            // Time format with spin buttons makes each picker show and edit only the time. Its
            // Text is then a time string, which is what gets saved and later assigned back.
            this.dtp_segunda_inicial.Format = DateTimePickerFormat.Time;
            this.dtp_segunda_inicial.ShowUpDown = true;
            this.dtp_terca_inicial.Format = DateTimePickerFormat.Time;
            this.dtp_terca_inicial.ShowUpDown = true;
            this.dtp_quarta_inicial.Format = DateTimePickerFormat.Time;
            this.dtp_quarta_inicial.ShowUpDown = true;
            this.dtp_quinta_inicial.Format = DateTimePickerFormat.Time;
            this.dtp_quinta_inicial.ShowUpDown = true;
            this.dtp_sexta_inicial.Format = DateTimePickerFormat.Time;
            this.dtp_sexta_inicial.ShowUpDown = true;
            this.dtp_sabado_inicial.Format = DateTimePickerFormat.Time;
            this.dtp_sabado_inicial.ShowUpDown = true;
            this.dtp_domingo_inicial.Format = DateTimePickerFormat.Time;
            this.dtp_domingo_inicial.ShowUpDown = true;
            this.dtp_domingo_final.Format = DateTimePickerFormat.Time;
            this.dtp_domingo_final.ShowUpDown = true;
            this.dtp_sabado_final.Format = DateTimePickerFormat.Time;
            this.dtp_sabado_final.ShowUpDown = true;
            this.dtp_sexta_final.Format = DateTimePickerFormat.Time;
            this.dtp_sexta_final.ShowUpDown = true;
            this.dtp_quinta_final.Format = DateTimePickerFormat.Time;
            this.dtp_quinta_final.ShowUpDown = true;
            this.dtp_quarta_final.Format = DateTimePickerFormat.Time;
            this.dtp_quarta_final.ShowUpDown = true;
            this.dtp_terca_final.Format = DateTimePickerFormat.Time;
            this.dtp_terca_final.ShowUpDown = true;
            this.dtp_segunda_final.Format = DateTimePickerFormat.Time;
            this.dtp_segunda_final.ShowUpDown = true;
            // Must run before the values are loaded. Setting a checkbox to true below raises its
            // CheckedChanged handler, which re-enables only that day's pickers. Days left
            // unchecked never raise the event and stay disabled.
            this.Bloquear_dt_xml();
            this.acesso_dados.Selecionarconfiguracao_gerais();
            // Each record overwrites the same controls, so if the list holds several records, the
            // last one wins.
            foreach (Acesso_dados.configuracao_gerais configuracaoGerais in this.acesso_dados.lista_configuracao_gerais)
            {
                this.TXT_local_salvar.Text = configuracaoGerais.Caminho_salvar_xml;
                // The stored string is comma-separated entries of the form flag|day|start|end, for
                // example "True|segunda-feira|08:00:00|18:00:00". An entry with fewer than four
                // pipe-separated fields makes the tuple indexing throw.
                foreach ((string ativo, string dia, string horaInicial, string horaFinal) in configuracaoGerais.diaHora_baixar.Split(',').Select(x => x.Split('|')).Select(x => (x[0], x[1], x[2], x[3])).ToArray())
                {
                    // Day names must match these literals exactly. An entry with any other name
                    // matches no case and is skipped.
                    switch (dia)
                    {
                        case "segunda-feira":
                            // Convert.ToBoolean accepts "True" or "False" in any letter case,
                            // which is what gravarConfiguracao writes for the flag.
                            this.chk_segunda.Checked = Convert.ToBoolean(ativo);
                            // Assigning Text makes the picker parse the stored time string back
                            // into its value.
                            this.dtp_segunda_inicial.Text = horaInicial;
                            this.dtp_segunda_final.Text = horaFinal;
                            break;
                        case "terça-feira":
                            this.chk_terca.Checked = Convert.ToBoolean(ativo);
                            this.dtp_terca_inicial.Text = horaInicial;
                            this.dtp_terca_final.Text = horaFinal;
                            break;
                        case "quarta-feira":
                            this.chk_quarta.Checked = Convert.ToBoolean(ativo);
                            this.dtp_quarta_inicial.Text = horaInicial;
                            this.dtp_quarta_final.Text = horaFinal;
                            break;
                        case "quinta-feira":
                            this.chk_quinta.Checked = Convert.ToBoolean(ativo);
                            this.dtp_quinta_inicial.Text = horaInicial;
                            this.dtp_quinta_final.Text = horaFinal;
                            break;
                        case "sexta-feira":
                            this.chk_sexta.Checked = Convert.ToBoolean(ativo);
                            this.dtp_sexta_inicial.Text = horaInicial;
                            this.dtp_sexta_final.Text = horaFinal;
                            break;
                        case "sábado":
                            this.chk_sabado.Checked = Convert.ToBoolean(ativo);
                            this.dtp_sabado_inicial.Text = horaInicial;
                            this.dtp_sabado_final.Text = horaFinal;
                            break;
                        case "domingo":
                            this.chk_domingo.Checked = Convert.ToBoolean(ativo);
                            this.dtp_domingo_inicial.Text = horaInicial;
                            this.dtp_domingo_final.Text = horaFinal;
                            break;
                    }
                }
                this.TXT_formula.Text = configuracaoGerais.formula_faturamento;
            }
            // A missing record or an empty stored formula falls back to the formula "1".
            if (this.acesso_dados.lista_configuracao_gerais.Count == 0 || this.TXT_formula.Text == string.Empty)
                this.TXT_formula.Text = "1";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The box is cleared before the dialog opens, so cancelling leaves the path empty
            // rather than keeping the old one. On OK the append just yields the selected path.
            this.TXT_local_salvar.Text = string.Empty;
            if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            this.TXT_local_salvar.Text += this.folderBrowserDialog1.SelectedPath;
        }

        private void btn_incluir_Click(object sender, EventArgs e) => this.gravarConfiguracao();

        /// <summary>
        /// Saves the form state only when the chosen folder exists. Otherwise it shows a message
        /// and leaves the form open.
        /// </summary>
        public void gravarConfiguracao()
        {
            (bool, string, string, string)[] dias = new (bool, string, string, string)[7]
            {
                (this.chk_segunda.Checked, "segunda-feira", this.dtp_segunda_inicial.Text, this.dtp_segunda_final.Text),
                (this.chk_terca.Checked, "terça-feira", this.dtp_terca_inicial.Text, this.dtp_terca_final.Text),
                (this.chk_quarta.Checked, "quarta-feira", this.dtp_quarta_inicial.Text, this.dtp_quarta_final.Text),
                (this.chk_quinta.Checked, "quinta-feira", this.dtp_quinta_inicial.Text, this.dtp_quinta_final.Text),
                (this.chk_sexta.Checked, "sexta-feira", this.dtp_sexta_inicial.Text, this.dtp_sexta_final.Text),
                (this.chk_sabado.Checked, "sábado", this.dtp_sabado_inicial.Text, this.dtp_sabado_final.Text),
                (this.chk_domingo.Checked, "domingo", this.dtp_domingo_inicial.Text, this.dtp_domingo_final.Text)
            };
            // Produces the same packed format that load parses, always seven entries from Monday
            // to Sunday. An example entry is "False|terça-feira|08:00:00|18:00:00". Pickers of
            // unchecked days still contribute their times, because their Text is read whether or
            // not they are enabled.
            string str = string.Join(",", dias.Select(x => string.Format("{0}|{1}|{2}|{3}", x.Item1, x.Item2, x.Item3, x.Item4)));
            string text = this.TXT_local_salvar.Text;
            if (Directory.Exists(text))
            {
                // Queries again just before writing to decide between update and insert. Any
                // listed record leads to an update, and an empty list leads to an insert.
                this.acesso_dados.Selecionarconfiguracao_gerais();
                if (this.acesso_dados.lista_configuracao_gerais.Count > 0)
                    this.acesso_dados.AtualizarConfiguracaoGerais(this.TXT_local_salvar.Text, str.ToString(), this.TXT_formula.Text);
                else
                    this.acesso_dados.InserirConfiguracaoGerais(this.TXT_local_salvar.Text, str.ToString(), this.TXT_formula.Text);
                // Closing happens only after a write. An invalid path keeps the dialog open
                // through the else branch.
                this.Close();
            }
            else
                MessageBox.Show("O Caminho selecionado não existe, Escolha outro caminho!", "Configuraçºoes Gerais");
        }

        /// <summary>
        /// Being async void, this cannot be awaited, so diaDaSemana may still be empty right after
        /// the call returns. Only HttpRequestException is caught, and on that failure the field
        /// keeps its previous value.
        /// </summary>
        public async void PesquisarHoraNaInternet()
        {
            string url = "http://worldtimeapi.org/api/ip";
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpResponseMessage response = await client.GetAsync(url);
                    response.EnsureSuccessStatusCode();
                    string json = await response.Content.ReadAsStringAsync();
                    // The response is parsed without a typed model. Reading utc_datetime through
                    // dynamic relies on that property being present and convertible to DateTime.
                    dynamic d = JsonConvert.DeserializeObject(json);
                    DateTime dateTime = d.utc_datetime;
                    // "dddd" gives the full weekday name in the current culture, so the text
                    // depends on the machine's language settings.
                    this.diaDaSemana = dateTime.ToString("dddd");
                }
                catch (HttpRequestException)
                {
                }
            }
        }

        /// <summary>
        /// Disables all fourteen time pickers. Each checkbox handler re-enables its own pair.
        /// </summary>
        public void Bloquear_dt_xml()
        {
            this.dtp_segunda_inicial.Enabled = false;
            this.dtp_segunda_final.Enabled = false;
            this.dtp_terca_inicial.Enabled = false;
            this.dtp_terca_final.Enabled = false;
            this.dtp_quarta_inicial.Enabled = false;
            this.dtp_quarta_final.Enabled = false;
            this.dtp_quinta_inicial.Enabled = false;
            this.dtp_quinta_final.Enabled = false;
            this.dtp_sexta_inicial.Enabled = false;
            this.dtp_sexta_final.Enabled = false;
            this.dtp_sabado_inicial.Enabled = false;
            this.dtp_sabado_final.Enabled = false;
            this.dtp_domingo_inicial.Enabled = false;
            this.dtp_domingo_final.Enabled = false;
        }

        public void Evento()
        {
        }

        /// <summary>
        /// Keeps Monday's two pickers enabled exactly when its checkbox is checked. The other six
        /// handlers apply the same rule to their own day, and none of them changes a stored value.
        /// </summary>
        private void chk_segunda_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_segunda.Checked)
            {
                this.dtp_segunda_inicial.Enabled = true;
                this.dtp_segunda_final.Enabled = true;
            }
            else
            {
                this.dtp_segunda_inicial.Enabled = false;
                this.dtp_segunda_final.Enabled = false;
            }
        }

        private void chk_terca_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_terca.Checked)
            {
                this.dtp_terca_inicial.Enabled = true;
                this.dtp_terca_final.Enabled = true;
            }
            else
            {
                this.dtp_terca_inicial.Enabled = false;
                this.dtp_terca_final.Enabled = false;
            }
        }

        private void chk_quarta_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_quarta.Checked)
            {
                this.dtp_quarta_inicial.Enabled = true;
                this.dtp_quarta_final.Enabled = true;
            }
            else
            {
                this.dtp_quarta_inicial.Enabled = false;
                this.dtp_quarta_final.Enabled = false;
            }
        }

        private void chk_quinta_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_quinta.Checked)
            {
                this.dtp_quinta_inicial.Enabled = true;
                this.dtp_quinta_final.Enabled = true;
            }
            else
            {
                this.dtp_quinta_inicial.Enabled = false;
                this.dtp_quinta_final.Enabled = false;
            }
        }

        private void chk_sexta_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_sexta.Checked)
            {
                this.dtp_sexta_inicial.Enabled = true;
                this.dtp_sexta_final.Enabled = true;
            }
            else
            {
                this.dtp_sexta_inicial.Enabled = false;
                this.dtp_sexta_final.Enabled = false;
            }
        }

        private void chk_sabado_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_sabado.Checked)
            {
                this.dtp_sabado_inicial.Enabled = true;
                this.dtp_sabado_final.Enabled = true;
            }
            else
            {
                this.dtp_sabado_inicial.Enabled = false;
                this.dtp_sabado_final.Enabled = false;
            }
        }

        private void chk_domingo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_domingo.Checked)
            {
                this.dtp_domingo_inicial.Enabled = true;
                this.dtp_domingo_final.Enabled = true;
            }
            else
            {
                this.dtp_domingo_inicial.Enabled = false;
                this.dtp_domingo_final.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal and only if it exists, then
        /// lets the base form release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree, positions each control, and wires the load, folder-browse, save
        /// and checkbox events. SuspendLayout and ResumeLayout hold layout until everything is
        /// added. The query and delete toolbar buttons are hidden and have no click handlers. The
        /// logic in this class reaches controls only through their fields, so the Name strings
        /// assigned here do not affect it. Images and the icon come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmConfiguracaoGerais));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.grp_horas = new GroupBox();
            this.grp_fim = new GroupBox();
            this.dtp_domingo_final = new DateTimePicker();
            this.dtp_sabado_final = new DateTimePicker();
            this.dtp_sexta_final = new DateTimePicker();
            this.dtp_quinta_final = new DateTimePicker();
            this.dtp_quarta_final = new DateTimePicker();
            this.dtp_terca_final = new DateTimePicker();
            this.dtp_segunda_final = new DateTimePicker();
            this.grp_inicio = new GroupBox();
            this.dtp_domingo_inicial = new DateTimePicker();
            this.dtp_sabado_inicial = new DateTimePicker();
            this.dtp_sexta_inicial = new DateTimePicker();
            this.dtp_quinta_inicial = new DateTimePicker();
            this.dtp_quarta_inicial = new DateTimePicker();
            this.dtp_terca_inicial = new DateTimePicker();
            this.dtp_segunda_inicial = new DateTimePicker();
            this.chk_domingo = new CheckBox();
            this.chk_segunda = new CheckBox();
            this.chk_sabado = new CheckBox();
            this.chk_terca = new CheckBox();
            this.chk_sexta = new CheckBox();
            this.chk_quarta = new CheckBox();
            this.chk_quinta = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.TXT_local_salvar = new TextBox();
            this.label1 = new Label();
            this.button2 = new Button();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.toolStrip = new ToolStrip();
            this.btn_incluir = new ToolStripButton();
            this.tool_consulta = new ToolStripButton();
            this.tool_excluir = new ToolStripButton();
            this.tabPage2 = new TabPage();
            this.TXT_formula = new TextBox();
            this.label2 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grp_horas.SuspendLayout();
            this.grp_fim.SuspendLayout();
            this.grp_inicio.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            this.tabControl1.Controls.Add((Control)this.tabPage1);
            this.tabControl1.Controls.Add((Control)this.tabPage2);
            this.tabControl1.Location = new Point(0, 28);
            this.tabControl1.Name = "TABC_configurações";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(734, 355);
            this.tabControl1.TabIndex = 0;
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.Controls.Add((Control)this.grp_horas);
            this.tabPage1.Controls.Add((Control)this.groupBox1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tbp_caminho_filial_matriz";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(726, 329);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Configurações Gerais";
            this.grp_horas.Controls.Add((Control)this.grp_fim);
            this.grp_horas.Controls.Add((Control)this.grp_inicio);
            this.grp_horas.Controls.Add((Control)this.chk_domingo);
            this.grp_horas.Controls.Add((Control)this.chk_segunda);
            this.grp_horas.Controls.Add((Control)this.chk_sabado);
            this.grp_horas.Controls.Add((Control)this.chk_terca);
            this.grp_horas.Controls.Add((Control)this.chk_sexta);
            this.grp_horas.Controls.Add((Control)this.chk_quarta);
            this.grp_horas.Controls.Add((Control)this.chk_quinta);
            this.grp_horas.Location = new Point(6, 80);
            this.grp_horas.Name = "grp_horas";
            this.grp_horas.Size = new Size(714, 243);
            this.grp_horas.TabIndex = 12;
            this.grp_horas.TabStop = false;
            this.grp_horas.Text = "Caminho para salvar XMLs";
            this.grp_fim.Controls.Add((Control)this.dtp_domingo_final);
            this.grp_fim.Controls.Add((Control)this.dtp_sabado_final);
            this.grp_fim.Controls.Add((Control)this.dtp_sexta_final);
            this.grp_fim.Controls.Add((Control)this.dtp_quinta_final);
            this.grp_fim.Controls.Add((Control)this.dtp_quarta_final);
            this.grp_fim.Controls.Add((Control)this.dtp_terca_final);
            this.grp_fim.Controls.Add((Control)this.dtp_segunda_final);
            this.grp_fim.Location = new Point(249, 19);
            this.grp_fim.Name = "grp_fim";
            this.grp_fim.Size = new Size(127, 208);
            this.grp_fim.TabIndex = 18;
            this.grp_fim.TabStop = false;
            this.grp_fim.Text = "fim";
            this.dtp_domingo_final.Location = new Point(18, 176);
            this.dtp_domingo_final.Name = "dtp_sexta_final";
            this.dtp_domingo_final.Size = new Size(98, 20);
            this.dtp_domingo_final.TabIndex = 17;
            this.dtp_sabado_final.Location = new Point(18, 148);
            this.dtp_sabado_final.Name = "dtp_segunda_final";
            this.dtp_sabado_final.Size = new Size(98, 20);
            this.dtp_sabado_final.TabIndex = 16;
            this.dtp_sexta_final.Location = new Point(18, 123);
            this.dtp_sexta_final.Name = "dtp_quinta_final";
            this.dtp_sexta_final.Size = new Size(98, 20);
            this.dtp_sexta_final.TabIndex = 15;
            this.dtp_quinta_final.Location = new Point(18, 97);
            this.dtp_quinta_final.Name = "textBoxTbp_domingo_final";
            this.dtp_quinta_final.Size = new Size(98, 20);
            this.dtp_quinta_final.TabIndex = 14;
            this.dtp_quarta_final.Location = new Point(18, 71);
            this.dtp_quarta_final.Name = "dtp_quarta_final";
            this.dtp_quarta_final.Size = new Size(98, 20);
            this.dtp_quarta_final.TabIndex = 13;
            this.dtp_terca_final.Location = new Point(18, 45);
            this.dtp_terca_final.Name = "tbp_quinta_final";
            this.dtp_terca_final.Size = new Size(98, 20);
            this.dtp_terca_final.TabIndex = 12;
            this.dtp_segunda_final.Location = new Point(18, 19);
            this.dtp_segunda_final.Name = "N";
            this.dtp_segunda_final.Size = new Size(98, 20);
            this.dtp_segunda_final.TabIndex = 11;
            this.grp_inicio.Controls.Add((Control)this.dtp_domingo_inicial);
            this.grp_inicio.Controls.Add((Control)this.dtp_sabado_inicial);
            this.grp_inicio.Controls.Add((Control)this.dtp_sexta_inicial);
            this.grp_inicio.Controls.Add((Control)this.dtp_quinta_inicial);
            this.grp_inicio.Controls.Add((Control)this.dtp_quarta_inicial);
            this.grp_inicio.Controls.Add((Control)this.dtp_terca_inicial);
            this.grp_inicio.Controls.Add((Control)this.dtp_segunda_inicial);
            this.grp_inicio.Location = new Point(116, 19);
            this.grp_inicio.Name = "grp_inicio";
            this.grp_inicio.Size = new Size(127, 208);
            this.grp_inicio.TabIndex = 12;
            this.grp_inicio.TabStop = false;
            this.grp_inicio.Text = "inicio";
            this.dtp_domingo_inicial.Location = new Point(18, 176);
            this.dtp_domingo_inicial.Name = "dtp_domingo_inicial";
            this.dtp_domingo_inicial.Size = new Size(98, 20);
            this.dtp_domingo_inicial.TabIndex = 17;
            this.dtp_sabado_inicial.Location = new Point(18, 148);
            this.dtp_sabado_inicial.Name = "dtp_terca_final";
            this.dtp_sabado_inicial.Size = new Size(98, 20);
            this.dtp_sabado_inicial.TabIndex = 16;
            this.dtp_sexta_inicial.Location = new Point(18, 123);
            this.dtp_sexta_inicial.Name = "dtp_sabado_final";
            this.dtp_sexta_inicial.Size = new Size(98, 20);
            this.dtp_sexta_inicial.TabIndex = 15;
            this.dtp_quinta_inicial.Location = new Point(18, 97);
            this.dtp_quinta_inicial.Name = "dtp_sexta_inicial";
            this.dtp_quinta_inicial.Size = new Size(98, 20);
            this.dtp_quinta_inicial.TabIndex = 14;
            this.dtp_quarta_inicial.Location = new Point(18, 71);
            this.dtp_quarta_inicial.Name = "dtp_segunda_inicial";
            this.dtp_quarta_inicial.Size = new Size(98, 20);
            this.dtp_quarta_inicial.TabIndex = 13;
            this.dtp_terca_inicial.Enabled = false;
            this.dtp_terca_inicial.Location = new Point(18, 45);
            this.dtp_terca_inicial.Name = "dtp_quinta_inicial";
            this.dtp_terca_inicial.Size = new Size(98, 20);
            this.dtp_terca_inicial.TabIndex = 12;
            this.dtp_segunda_inicial.Enabled = false;
            this.dtp_segunda_inicial.Location = new Point(18, 19);
            this.dtp_segunda_inicial.Name = "dtp_sabado_inicial";
            this.dtp_segunda_inicial.Size = new Size(98, 20);
            this.dtp_segunda_inicial.TabIndex = 11;
            this.chk_domingo.AutoSize = true;
            this.chk_domingo.Location = new Point(18, 195);
            this.chk_domingo.Name = "chk_sabado";
            this.chk_domingo.Size = new Size(68, 17);
            this.chk_domingo.TabIndex = 10;
            this.chk_domingo.Text = "Domingo";
            this.chk_domingo.UseVisualStyleBackColor = true;
            this.chk_domingo.CheckedChanged += new EventHandler(this.chk_domingo_CheckedChanged);
            this.chk_segunda.AutoSize = true;
            this.chk_segunda.Location = new Point(18, 38);
            this.chk_segunda.Name = "chk_domingo";
            this.chk_segunda.Size = new Size(92, 17);
            this.chk_segunda.TabIndex = 4;
            this.chk_segunda.Text = "Segunda-feira";
            this.chk_segunda.UseVisualStyleBackColor = true;
            this.chk_segunda.CheckedChanged += new EventHandler(this.chk_segunda_CheckedChanged);
            this.chk_sabado.AutoSize = true;
            this.chk_sabado.Location = new Point(18, 172);
            this.chk_sabado.Name = "chk_terca";
            this.chk_sabado.Size = new Size(63, 17);
            this.chk_sabado.TabIndex = 9;
            this.chk_sabado.Text = "Sábado";
            this.chk_sabado.UseVisualStyleBackColor = true;
            this.chk_sabado.CheckedChanged += new EventHandler(this.chk_sabado_CheckedChanged);
            this.chk_terca.AutoSize = true;
            this.chk_terca.Location = new Point(17, 73);
            this.chk_terca.Name = "chk_sexta";
            this.chk_terca.Size = new Size(77, 17);
            this.chk_terca.TabIndex = 5;
            this.chk_terca.Text = "Terça-feira";
            this.chk_terca.UseVisualStyleBackColor = true;
            this.chk_terca.CheckedChanged += new EventHandler(this.chk_terca_CheckedChanged);
            this.chk_sexta.AutoSize = true;
            this.chk_sexta.Location = new Point(18, 149);
            this.chk_sexta.Name = "chk_quinta";
            this.chk_sexta.Size = new Size(76, 17);
            this.chk_sexta.TabIndex = 8;
            this.chk_sexta.Text = "Sexta-feira";
            this.chk_sexta.UseVisualStyleBackColor = true;
            this.chk_sexta.CheckedChanged += new EventHandler(this.chk_sexta_CheckedChanged);
            this.chk_quarta.AutoSize = true;
            this.chk_quarta.Location = new Point(18, 103);
            this.chk_quarta.Name = "chk_segunda";
            this.chk_quarta.Size = new Size(81, 17);
            this.chk_quarta.TabIndex = 6;
            this.chk_quarta.Text = "Quarta-feira";
            this.chk_quarta.UseVisualStyleBackColor = true;
            this.chk_quarta.CheckedChanged += new EventHandler(this.chk_quarta_CheckedChanged);
            this.chk_quinta.AutoSize = true;
            this.chk_quinta.Location = new Point(18, 126);
            this.chk_quinta.Name = "chk_quarta";
            this.chk_quinta.Size = new Size(80, 17);
            this.chk_quinta.TabIndex = 7;
            this.chk_quinta.Text = "Quinta-feira";
            this.chk_quinta.UseVisualStyleBackColor = true;
            this.chk_quinta.CheckedChanged += new EventHandler(this.chk_quinta_CheckedChanged);
            this.groupBox1.Controls.Add((Control)this.TXT_local_salvar);
            this.groupBox1.Controls.Add((Control)this.label1);
            this.groupBox1.Controls.Add((Control)this.button2);
            this.groupBox1.Location = new Point(6, 6);
            this.groupBox1.Name = "grupo_caminho_filial_matriz";
            this.groupBox1.Size = new Size(714, 68);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Caminho Salvar XML";
            this.TXT_local_salvar.Location = new Point(63, 31);
            this.TXT_local_salvar.Name = "TXT_local_filial_matriz";
            this.TXT_local_salvar.Size = new Size(564, 20);
            this.TXT_local_salvar.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 34);
            this.label1.Name = "LBL_caminho_filial_matriz";
            this.label1.Size = new Size(51, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Caminho:";
            this.button2.Location = new Point(633, 29);
            this.button2.Name = "btn_caminho_filial_matriz";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Procurar";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.toolStrip.Items.AddRange(new ToolStripItem[3]
            {
                this.btn_incluir,
                this.tool_consulta,
                this.tool_excluir
            });
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip1";
            this.toolStrip.Size = new Size(746, 25);
            this.toolStrip.TabIndex = 59;
            this.toolStrip.Text = "toolStrip1";
            this.btn_incluir.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_incluir.Image = (Image)componentResourceManager.GetObject("tool_incluir.Image");
            this.btn_incluir.ImageTransparentColor = Color.Magenta;
            this.btn_incluir.Name = "tool_incluir";
            this.btn_incluir.Size = new Size(23, 22);
            this.btn_incluir.Text = "&Incluir";
            this.btn_incluir.Click += new EventHandler(this.btn_incluir_Click);
            this.tool_consulta.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tool_consulta.Image = (Image)componentResourceManager.GetObject("tool_consulta.Image");
            this.tool_consulta.ImageTransparentColor = Color.Magenta;
            this.tool_consulta.Name = "tool_consulta";
            this.tool_consulta.Size = new Size(23, 22);
            this.tool_consulta.Text = "&Consultar";
            this.tool_consulta.Visible = false;
            this.tool_excluir.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tool_excluir.Image = (Image)componentResourceManager.GetObject("tool_excluir.Image");
            this.tool_excluir.ImageTransparentColor = Color.Magenta;
            this.tool_excluir.Name = "tool_excluir";
            this.tool_excluir.Size = new Size(23, 22);
            this.tool_excluir.Text = "&Excluir";
            this.tool_excluir.Visible = false;
            this.tabPage2.BackColor = SystemColors.Control;
            this.tabPage2.Controls.Add((Control)this.TXT_formula);
            this.tabPage2.Controls.Add((Control)this.label2);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(726, 329);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Fórmula de Faturamento";
            this.TXT_formula.Location = new Point(73, 15);
            this.TXT_formula.Name = "TXT_formula";
            this.TXT_formula.Size = new Size(639, 20);
            this.TXT_formula.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(69, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Fórmula XML";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(746, 390);
            this.Controls.Add((Control)this.toolStrip);
            this.Controls.Add((Control)this.tabControl1);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "FrmConfiguracaoGerais";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configurações Gerais";
            this.Load += new EventHandler(this.FrmConfiguracaoGerais_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grp_horas.ResumeLayout(false);
            this.grp_horas.PerformLayout();
            this.grp_fim.ResumeLayout(false);
            this.grp_inicio.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
