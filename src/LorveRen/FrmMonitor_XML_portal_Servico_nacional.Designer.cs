using System;
using System.Windows.Forms;

namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        private void OnCodigoTextChanged(object sender, EventArgs e)
        {
            ConsultaCadastro(Resources.StringTable.GetString16(), txtCodigoEmpresa.Text);
        }
        public void ConsultaCadastro(string cnpj, string codigo)
        {
            Cnpj_auditoria = Resources.StringTable.GetString16();
            txtRazaoSocial.Text = string.Empty;
            dataAccess.SelecionarTodasEmpresas();
            foreach (LorveRen.W_classes.minhareceita.Empresa empresa in dataAccess.listaEmpresas)
                { if (empresa.id_sistema_interno.ToString()==codigo) 
                {
                    try {
                    Cnpj_auditoria = empresa.Cnpj;
                    txtRazaoSocial.Text = empresa.RazaoSocial;
                    
                    } catch (Exception er2) {

                    String mensagem = Resources.StringTable.GetString87() + er2.Message + Resources.StringTable.GetString88() + er2.StackTrace;
                    MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    
                }

                }
        }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMonitor_XML_portal_Servico_nacional));
            SourceFileDialog = new OpenFileDialog();
            XmlFileDialog = new OpenFileDialog();
            FolderDialog = new FolderBrowserDialog();
            MainTabs = new TabControl();
            SearchTab = new TabPage();
            SearchButton = new Button();
            EndDateLabel = new Label();
            StartDateLabel = new Label();
            EndDatePicker = new DateTimePicker();
            StartDatePicker = new DateTimePicker();
            ToolsTab = new TabPage();
            ImageToolStrip = new ToolStrip();
            ImageButton = new ToolStripButton();
            FileLabel = new Label();
            FileNameTextBox = new TextBox();
            txtRazaoSocial = new TextBox();
            RazaoSocialLabel = new Label();
            txtCodigoEmpresa = new TextBox();
            FooterLabel = new Label();
            MainTabs.SuspendLayout();
            SearchTab.SuspendLayout();
            ToolsTab.SuspendLayout();
            ImageToolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // SourceFileDialog
            // 
            SourceFileDialog.FileName = Resources.StringTable.GetString264();
            // 
            // XmlFileDialog
            // 
            XmlFileDialog.FileName = Resources.StringTable.GetString264();
            // 
            // MainTabs
            // 
            MainTabs.Controls.Add(SearchTab);
            MainTabs.Controls.Add(ToolsTab);
            MainTabs.Location = new System.Drawing.Point(29, 57);
            MainTabs.Name = Resources.StringTable.GetString133();
            MainTabs.SelectedIndex = 0;
            MainTabs.Size = new System.Drawing.Size(653, 484);
            MainTabs.TabIndex = 232;
            // 
            // SearchTab
            // 
            SearchTab.BackColor = System.Drawing.SystemColors.Control;
            SearchTab.Controls.Add(SearchButton);
            SearchTab.Controls.Add(EndDateLabel);
            SearchTab.Controls.Add(StartDateLabel);
            SearchTab.Controls.Add(EndDatePicker);
            SearchTab.Controls.Add(StartDatePicker);
            SearchTab.Location = new System.Drawing.Point(4, 22);
            SearchTab.Name = Resources.StringTable.CachedString529();
            SearchTab.Padding = new Padding(3);
            SearchTab.Size = new System.Drawing.Size(645, 458);
            SearchTab.TabIndex = 0;
            SearchTab.Text = Resources.StringTable.CachedString1231();
            // 
            // SearchButton
            // 
            SearchButton.Location = new System.Drawing.Point(34, 95);
            SearchButton.Margin = new Padding(4);
            SearchButton.Name = Resources.StringTable.CachedString1232();
            SearchButton.Size = new System.Drawing.Size(129, 28);
            SearchButton.TabIndex = 228;
            SearchButton.Text = Resources.StringTable.GetString202();
            SearchButton.UseVisualStyleBackColor = true;
            SearchButton.Click += OnAutoSearchClick;
            // 
            // EndDateLabel
            // 
            EndDateLabel.AutoSize = true;
            EndDateLabel.Location = new System.Drawing.Point(142, 19);
            EndDateLabel.Name = Resources.StringTable.GetString286();
            EndDateLabel.Size = new System.Drawing.Size(58, 13);
            EndDateLabel.TabIndex = 225;
            EndDateLabel.Text = Resources.StringTable.GetString287();
            // 
            // StartDateLabel
            // 
            StartDateLabel.AutoSize = true;
            StartDateLabel.Location = new System.Drawing.Point(31, 19);
            StartDateLabel.Name = Resources.StringTable.GetString284();
            StartDateLabel.Size = new System.Drawing.Size(63, 13);
            StartDateLabel.TabIndex = 224;
            StartDateLabel.Text = Resources.StringTable.GetString285();
            // 
            // EndDatePicker
            // 
            EndDatePicker.Format = DateTimePickerFormat.Short;
            EndDatePicker.Location = new System.Drawing.Point(127, 35);
            EndDatePicker.Name = Resources.StringTable.CachedString1233();
            EndDatePicker.Size = new System.Drawing.Size(103, 20);
            EndDatePicker.TabIndex = 223;
            // 
            // StartDatePicker
            // 
            StartDatePicker.Format = DateTimePickerFormat.Short;
            StartDatePicker.Location = new System.Drawing.Point(12, 35);
            StartDatePicker.Name = Resources.StringTable.CachedString1234();
            StartDatePicker.Size = new System.Drawing.Size(99, 20);
            StartDatePicker.TabIndex = 222;
            // 
            // ToolsTab
            // 
            ToolsTab.BackColor = System.Drawing.SystemColors.Control;
            ToolsTab.Controls.Add(ImageToolStrip);
            ToolsTab.Controls.Add(FileLabel);
            ToolsTab.Controls.Add(FileNameTextBox);
            ToolsTab.Location = new System.Drawing.Point(4, 22);
            ToolsTab.Name = Resources.StringTable.CachedString538();
            ToolsTab.Padding = new Padding(3);
            ToolsTab.Size = new System.Drawing.Size(645, 458);
            ToolsTab.TabIndex = 2;
            ToolsTab.Text = Resources.StringTable.CachedString1235();
            // 
            // ImageToolStrip
            // 
            ImageToolStrip.Dock = DockStyle.None;
            ImageToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            ImageToolStrip.Items.AddRange(new ToolStripItem[] { ImageButton });
            ImageToolStrip.Location = new System.Drawing.Point(330, 21);
            ImageToolStrip.Name = Resources.StringTable.GetString243();
            ImageToolStrip.Size = new System.Drawing.Size(26, 25);
            ImageToolStrip.TabIndex = 233;
            ImageToolStrip.Text = Resources.StringTable.GetString243();
            // 
            // ImageButton
            // 
            ImageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ImageButton.Image = (System.Drawing.Image)resources.GetObject(Resources.StringTable.GetString214());
            ImageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            ImageButton.Name = Resources.StringTable.GetString215();
            ImageButton.Size = new System.Drawing.Size(23, 22);
            ImageButton.Click += OnSelectSourceClick;
            // 
            // FileLabel
            // 
            FileLabel.AutoSize = true;
            FileLabel.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FileLabel.Location = new System.Drawing.Point(11, 21);
            FileLabel.Name = Resources.StringTable.GetString195();
            FileLabel.Size = new System.Drawing.Size(84, 15);
            FileLabel.TabIndex = 231;
            FileLabel.Text = Resources.StringTable.CachedString1236();
            // 
            // FileNameTextBox
            // 
            FileNameTextBox.Location = new System.Drawing.Point(95, 21);
            FileNameTextBox.Name = Resources.StringTable.CachedString1237();
            FileNameTextBox.Size = new System.Drawing.Size(232, 20);
            FileNameTextBox.TabIndex = 232;
            // 
            // txtRazaoSocial
            // 
            txtRazaoSocial.BackColor = System.Drawing.SystemColors.Control;
            txtRazaoSocial.CharacterCasing = CharacterCasing.Upper;
            txtRazaoSocial.Enabled = false;
            txtRazaoSocial.Location = new System.Drawing.Point(121, 21);
            txtRazaoSocial.Name = Resources.StringTable.GetString260();
            txtRazaoSocial.Size = new System.Drawing.Size(557, 20);
            txtRazaoSocial.TabIndex = 235;
            // 
            // RazaoSocialLabel
            // 
            RazaoSocialLabel.AutoSize = true;
            RazaoSocialLabel.Location = new System.Drawing.Point(8, 24);
            RazaoSocialLabel.Name = Resources.StringTable.GetString261();
            RazaoSocialLabel.Size = new System.Drawing.Size(52, 13);
            RazaoSocialLabel.TabIndex = 234;
            RazaoSocialLabel.Text = Resources.StringTable.GetString262();
            // 
            // txtCodigoEmpresa
            // 
            txtCodigoEmpresa.Location = new System.Drawing.Point(66, 21);
            txtCodigoEmpresa.Name = Resources.StringTable.GetString263();
            txtCodigoEmpresa.Size = new System.Drawing.Size(49, 20);
            txtCodigoEmpresa.TabIndex = 233;
            txtCodigoEmpresa.TextChanged += OnCodigoTextChanged;
            // 
            // FooterLabel
            // 
            FooterLabel.AutoSize = true;
            FooterLabel.Location = new System.Drawing.Point(26, 557);
            FooterLabel.Name = Resources.StringTable.CachedString1238();
            FooterLabel.Size = new System.Drawing.Size(19, 13);
            FooterLabel.TabIndex = 229;
            FooterLabel.Text = Resources.StringTable.CachedString431();
            // 
            // FrmMonitor_XML_portal_Servico_nacional
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(771, 589);
            Controls.Add(FooterLabel);
            Controls.Add(txtRazaoSocial);
            Controls.Add(RazaoSocialLabel);
            Controls.Add(txtCodigoEmpresa);
            Controls.Add(MainTabs);
            Icon = (System.Drawing.Icon)resources.GetObject(Resources.StringTable.GetString33());
            MaximizeBox = false;
            Name = Resources.StringTable.CachedString1239();
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = Resources.StringTable.GetString351();
            Load += LoadLocalFolder;
            MainTabs.ResumeLayout(false);
            SearchTab.ResumeLayout(false);
            SearchTab.PerformLayout();
            ToolsTab.ResumeLayout(false);
            ToolsTab.PerformLayout();
            ImageToolStrip.ResumeLayout(false);
            ImageToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
