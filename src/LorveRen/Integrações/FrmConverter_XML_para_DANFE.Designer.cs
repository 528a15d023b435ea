namespace LorveRen.Integrações
{
    using System;
    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class FrmConverter_XML_para_DANFE : System.Windows.Forms.Form
    {
        public class XML_ja_na_lista_danfe
        {
            public string Nome_do_arquivo { get; set; }


            public XML_ja_na_lista_danfe() { }
        }

        public class XML_ja_na_lista_cte
        {
            public string Nome_do_arquivo { get; set; }


            public XML_ja_na_lista_cte() { }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConverter_XML_para_DANFE));
            this.LabelTitle = new System.Windows.Forms.Label();
            this.ButtonStart = new System.Windows.Forms.Button();
            this.TextPath = new System.Windows.Forms.TextBox();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.LabelFileCount = new System.Windows.Forms.Label();
            this.lblExistir = new System.Windows.Forms.Label();
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.OpenXmlDialog = new System.Windows.Forms.OpenFileDialog();
            this.ButtonShowResults = new System.Windows.Forms.Button();
            this.TextResults = new System.Windows.Forms.TextBox();
            this.txt_speds = new System.Windows.Forms.TextBox();
            this.LabelSped = new System.Windows.Forms.Label();
            this.ButtonBrowseSped = new System.Windows.Forms.Button();
            this.OpenSpedDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelTitle.Location = new System.Drawing.Point(8, 13);
            this.LabelTitle.Name = Resources.StringTable.GetString195();
            this.LabelTitle.Size = new System.Drawing.Size(84, 15);
            this.LabelTitle.TabIndex = 176;
            this.LabelTitle.Text = Resources.StringTable.CachedString1236();
            // 
            // ButtonStart
            // 
            this.ButtonStart.Location = new System.Drawing.Point(483, 12);
            this.ButtonStart.Name = Resources.StringTable.GetString14311();
            this.ButtonStart.Size = new System.Drawing.Size(75, 23);
            this.ButtonStart.TabIndex = 175;
            this.ButtonStart.Text = Resources.StringTable.CachedString493();
            this.ButtonStart.UseVisualStyleBackColor = true;
            this.ButtonStart.Click += new System.EventHandler(ResetAndSelectSource);
            // 
            // TextPath
            // 
            this.TextPath.Location = new System.Drawing.Point(98, 13);
            this.TextPath.Name = Resources.StringTable.CachedString1237();
            this.TextPath.Size = new System.Drawing.Size(379, 20);
            this.TextPath.TabIndex = 177;
            // 
            // LabelStatus
            // 
            this.LabelStatus.AutoSize = true;
            this.LabelStatus.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelStatus.Location = new System.Drawing.Point(299, 38);
            this.LabelStatus.Name = Resources.StringTable.GetString14230();
            this.LabelStatus.Size = new System.Drawing.Size(12, 15);
            this.LabelStatus.TabIndex = 189;
            this.LabelStatus.Text = Resources.StringTable.GetString298();
            this.LabelStatus.Visible = false;
            // 
            // LabelFileCount
            // 
            this.LabelFileCount.AutoSize = true;
            this.LabelFileCount.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelFileCount.Location = new System.Drawing.Point(429, 38);
            this.LabelFileCount.Name = Resources.StringTable.GetString14231();
            this.LabelFileCount.Size = new System.Drawing.Size(12, 15);
            this.LabelFileCount.TabIndex = 188;
            this.LabelFileCount.Text = Resources.StringTable.GetString298();
            this.LabelFileCount.Visible = false;
            // 
            // lblExistir
            // 
            this.lblExistir.AutoSize = true;
            this.lblExistir.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExistir.Location = new System.Drawing.Point(95, 38);
            this.lblExistir.Name = Resources.StringTable.GetString14232();
            this.lblExistir.Size = new System.Drawing.Size(12, 15);
            this.lblExistir.TabIndex = 187;
            this.lblExistir.Text = Resources.StringTable.GetString298();
            // 
            // OpenXmlDialog
            // 
            this.OpenXmlDialog.FileName = Resources.StringTable.GetString264();
            // 
            // ButtonShowResults
            // 
            this.ButtonShowResults.Location = new System.Drawing.Point(483, 72);
            this.ButtonShowResults.Name = Resources.StringTable.GetString277();
            this.ButtonShowResults.Size = new System.Drawing.Size(75, 23);
            this.ButtonShowResults.TabIndex = 190;
            this.ButtonShowResults.Text = Resources.StringTable.GetString278();
            this.ButtonShowResults.UseVisualStyleBackColor = true;
            this.ButtonShowResults.Visible = false;
            this.ButtonShowResults.Click += new System.EventHandler(GerarDanfe);
            // 
            // TextResults
            // 
            this.TextResults.Location = new System.Drawing.Point(362, 75);
            this.TextResults.Name = Resources.StringTable.CachedString14528();
            this.TextResults.Size = new System.Drawing.Size(115, 20);
            this.TextResults.TabIndex = 191;
            this.TextResults.Visible = false;
            // 
            // txt_speds
            // 
            this.txt_speds.Location = new System.Drawing.Point(98, 111);
            this.txt_speds.Margin = new System.Windows.Forms.Padding(4);
            this.txt_speds.Name = Resources.StringTable.GetString13549();
            this.txt_speds.Size = new System.Drawing.Size(379, 20);
            this.txt_speds.TabIndex = 198;
            // 
            // LabelSped
            // 
            this.LabelSped.AutoSize = true;
            this.LabelSped.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSped.Location = new System.Drawing.Point(1, 111);
            this.LabelSped.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelSped.Name = Resources.StringTable.GetString194();
            this.LabelSped.Size = new System.Drawing.Size(75, 15);
            this.LabelSped.TabIndex = 197;
            this.LabelSped.Text = Resources.StringTable.GetString13748();
            // 
            // ButtonBrowseSped
            // 
            this.ButtonBrowseSped.Location = new System.Drawing.Point(483, 109);
            this.ButtonBrowseSped.Name = Resources.StringTable.CachedString14529();
            this.ButtonBrowseSped.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowseSped.TabIndex = 199;
            this.ButtonBrowseSped.Text = Resources.StringTable.CachedString493();
            this.ButtonBrowseSped.UseVisualStyleBackColor = true;
            this.ButtonBrowseSped.Click += new System.EventHandler(BuscarSped);
            // 
            // OpenSpedDialog
            // 
            this.OpenSpedDialog.FileName = Resources.StringTable.GetString264();
            // 
            // FrmConverter_XML_para_DANFE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 143);
            this.Controls.Add(this.ButtonBrowseSped);
            this.Controls.Add(this.txt_speds);
            this.Controls.Add(this.LabelSped);
            this.Controls.Add(this.ButtonShowResults);
            this.Controls.Add(this.TextResults);
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.LabelFileCount);
            this.Controls.Add(this.lblExistir);
            this.Controls.Add(this.LabelTitle);
            this.Controls.Add(this.ButtonStart);
            this.Controls.Add(this.TextPath);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Resources.StringTable.GetString33())));
            this.MaximizeBox = false;
            this.Name = Resources.StringTable.CachedString910();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resources.StringTable.GetString361();
            this.Load += new System.EventHandler(this.ChooseLocalFolder);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        public string Funcao_quebra_de_linha(string textoOriginal)
        {
            string textoQuebrado = Resources.StringTable.GetString16();

            int comprimentoMaximo = 20;

            if (textoOriginal.Length > comprimentoMaximo)
            {
                int lastSpaceIndex = textoOriginal.LastIndexOf(' ', comprimentoMaximo);
                if (lastSpaceIndex != -1)
                {
                    string linha1 = textoOriginal.Substring(0, lastSpaceIndex);
                    string linha2 = textoOriginal.Substring(lastSpaceIndex + 1);
                    string textoReferente = linha1 + Resources.StringTable.CachedString1155() + linha2;
                    textoQuebrado = textoReferente;
                }
                else
                {
                    string linha1 = textoOriginal.Substring(0, comprimentoMaximo);
                    string linha2 = textoOriginal.Substring(comprimentoMaximo);
                    string textoReferente = linha1 + Resources.StringTable.CachedString1155() + linha2;
                    textoQuebrado = textoReferente;
                }
            }
            else
            {
                textoQuebrado = textoOriginal;
            }

            return textoQuebrado;
        }

        private void GerarDanfe(object sender, EventArgs e)
        {
            pdfDocument.Close();
            pdfDocument = new PdfSharp.Pdf.PdfDocument();
            DanfeData.lista_dados_XML_PRODUTOS.Clear();
            CteData.lista_dados_XML_CTE.Clear();
            lblExistir.Text = Resources.StringTable.GetString298();
            LabelStatus.Text = Resources.StringTable.GetString298();
            LabelFileCount.Text = Resources.StringTable.GetString298();
            adicionarOcaminho = Resources.StringTable.GetString14357();


            
            foreach (var item in lista_lista_de_caminhos)
            {
                if (item.numero.TrimStart('0') == TextResults.Text.TrimStart('0'))
                {
                    LerArquivoXML(item.caminho, item.Nome_do_arquivo);
                }
            }

            danfe(); //chamando a função para criar as DANFES

            try
            {
                System.IO.File.Delete(local + Resources.StringTable.GetString14307());
            }
            catch (Exception ex)
            {

            }


            string local_doc = local + Resources.StringTable.GetString14307();
            if (pdfDocument.Pages.Count > 0)
            {
                pdfDocument.Save(local_doc);
            }


            FrmDanfe opaa = new FrmDanfe();
            opaa.MdiParent = this.MdiParent;
            opaa.Show();
            
        }

        public void LerCaminho_xml_montarLista(string caminho, string filenome)
        {
            Application.DoEvents();
            string arquivoXml = caminho;
            if (System.IO.File.Exists(arquivoXml))
            {
                try
                {
                    // le o arquivo
                    string xmlContent = System.IO.File.ReadAllText(arquivoXml);
                    string Pattern = Resources.StringTable.CachedString14527();

                    //  Use Regex.Matches para encontrar todas as ocorrências
                    MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(xmlContent, Pattern);

                    //  Percorra cada correspondência e extraia o valor padrão
                    foreach (Match match in matches)
                    {
                        // Obtém o valor correspondente ao grupo capturado (o conteúdo dentro das tags)
                        string moradia = match.Groups[1].Value;

                        lista_de_caminhos opa = new lista_de_caminhos();

                        opa.chave = Resources.StringTable.GetString16();
                        opa.caminho = caminho;
                        opa.numero = moradia;
                        opa.Nome_do_arquivo = filenome;

                        if(adicionarOcaminho == Resources.StringTable.GetString16())
                        {
                            lista_lista_de_caminhos.Add(opa);
                        }

                        break;
                    }
                }
                catch (System.Exception e)
                {
                    string mensagem = Resources.StringTable.GetString87() + e.Message + Resources.StringTable.GetString88() + e.StackTrace;
                    MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(Resources.StringTable.CachedString454() + arquivoXml + Resources.StringTable.CachedString470(), Resources.StringTable.GetString75(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void ImportacaoSpedFiscal(string caminho)
        {
            Application.DoEvents();
            lista_Notas_no_sped.Clear();
            string arquivoSpedFiscal = caminho;
            if (System.IO.File.Exists(arquivoSpedFiscal))
            {
                try
                {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(caminho, System.Text.Encoding.Default))
                    {
                        string linha;
                        string IND_OPER = Resources.StringTable.GetString16();
                        string IND_EMIT = Resources.StringTable.GetString16();
                        string CHV_NFE = Resources.StringTable.GetString16();
                        DateTime DT_DOC = DateTime.Now;
                        DateTime DT_A_P = DateTime.Now;

                        while ((linha = reader.ReadLine()) != null)
                        {
                            Application.DoEvents();
                            string[] valores = linha.Split('|');

                            if (valores.Length >= 4)
                            {
                                string registro = valores[1];

                                if (registro == Resources.StringTable.CachedString460())
                                {
                                    try
                                    {
                                        // Converter a string de data para DateTime
                                        DT_DOC = DateTime.ParseExact(valores[4], Resources.StringTable.CachedString642(), null);
                                        IND_OPER = valores[6];
                                        IND_EMIT = valores[7];
                                    }
                                    catch (Exception Erro)
                                    {
                                        MessageBox.Show(Resources.StringTable.GetString13359(), Resources.StringTable.GetString75());
                                    }
                                }

                                if (registro == Resources.StringTable.CachedString466())
                                {
                                    CHV_NFE = valores[9];
                                    Notas_no_sped notas = new Notas_no_sped();
                                    notas.chave = CHV_NFE;
                                    lista_Notas_no_sped.Add(notas);
                                }

                                if (registro == Resources.StringTable.CachedString469())
                                {
                                    CHV_NFE = valores[10];
                                    Notas_no_sped notas = new Notas_no_sped();
                                    notas.chave = CHV_NFE;
                                    lista_Notas_no_sped.Add(notas);
                                }
                            }
                            Application.DoEvents();
                        }

                    }

                }
                catch (System.Exception e)
                {
                    string mensagem = Resources.StringTable.GetString87() + e.Message + Resources.StringTable.GetString88() + e.StackTrace;
                    MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(Resources.StringTable.CachedString454() + arquivoSpedFiscal + Resources.StringTable.CachedString470(), Resources.StringTable.GetString75(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public class lista_de_caminhos
        {
            public string caminho { get; set; }
            public string chave { get; set; }
            public string numero { get; set; }
            public string Nome_do_arquivo { get; set; }
            public lista_de_caminhos() { }
        }

        public class Notas_no_sped
        {
            public string chave { get; set; }
            public Notas_no_sped() { }
        }

        private void BuscarSped(object sender, EventArgs e)
        {
            txt_speds.Text = Resources.StringTable.GetString16();
            OpenSpedDialog.Multiselect = false;
            OpenSpedDialog.Title = Resources.StringTable.CachedString428();
            OpenSpedDialog.Filter = Resources.StringTable.GetString14313();
            OpenSpedDialog.CheckFileExists = true;
            OpenSpedDialog.CheckPathExists = true;
            OpenSpedDialog.FilterIndex = 2;
            OpenSpedDialog.RestoreDirectory = true;
            OpenSpedDialog.ReadOnlyChecked = true;
            OpenSpedDialog.ShowReadOnly = true;

            DialogResult dr = OpenSpedDialog.ShowDialog();

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                foreach (String file in OpenSpedDialog.FileNames)
                {
                    txt_speds.Text = txt_speds.Text + file;
                }

            }
        }
    }
}
