/*
 * Gathers service-invoice records from XML files and exports them to a spreadsheet.
 * LerArquivosXmlNFeModelo55 searches a folder tree and hands every matching file to ParseXmlFile
 * in parallel, then appends lista_XML_servico to lista_XML_servico2. Relatorio_excel_XML reads
 * only lista_XML_servico2 and writes three title rows, a header row built from ColunasExcel and
 * one row per record. It saves the sheet to a path built from the form's text boxes and then calls
 * GerarDanfeNfseModelo. ColumnLetter turns zero-based column indexes into spreadsheet letters for
 * both the header loop and the data loop.
 */
using App.Resources;
using Resources;
using StringTable = Resources.StringTable;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using LorveRen.W_classes;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form

    {
        StreamWriter logWriter;
        private OpenFileDialog SourceFileDialog;
        private OpenFileDialog XmlFileDialog;
        private FolderBrowserDialog FolderDialog;
        private TabControl MainTabs;
        private TabPage SearchTab;
        private TabPage ToolsTab;
        private ToolStrip ImageToolStrip;
        private ToolStripButton ImageButton;

        Label FileLabel;
        /// <summary>
        /// Its text is the first part of the spreadsheet path; Relatorio_excel_XML appends the
        /// company code, the company name and a suffix to it as given.
        /// </summary>
        TextBox FileNameTextBox;
        Label EndDateLabel;
        Label StartDateLabel;
        DateTimePicker EndDatePicker;
        DateTimePicker StartDatePicker;
        Button SearchButton;
        /// <summary>
        /// Public, and its text flows into two places in Relatorio_excel_XML: raw into the saved
        /// file's name, and through EncryptString into a title cell. A value set by other code
        /// therefore changes both the output path and the sheet contents.
        /// </summary>
        public TextBox txtRazaoSocial;
        Label RazaoSocialLabel;
        public TextBox txtCodigoEmpresa;
        Label FooterLabel;
        /// <summary>
        /// Used by the report only for EncryptString, which is applied to the company name and to
        /// Cnpj_auditoria before they are written into the title rows.
        /// </summary>
        private Acesso_dados dataAccess = new Acesso_dados();

        private CodeTable municipalityCatalog = new CodeTable();
        /// <summary>
        /// Starts from a StringTable default and is overwritten with the resolved data path each
        /// time LoadLocalFolder runs.
        /// </summary>
        public string local = StringTable.GetString16();
        /// <summary>
        /// Written into a title cell only after passing through EncryptString, so the sheet holds
        /// the encrypted form rather than the raw value.
        /// </summary>
        public string Cnpj_auditoria = StringTable.GetString16();


        /// <summary>
        /// The parser fills lista_XML_servico; the report reads only lista_XML_servico2. Records
        /// reach the sheet only after LerArquivosXmlNFeModelo55 has copied them across. Neither
        /// list is cleared in this code, so each call to that method appends the current contents
        /// of the first list to the second again.
        /// </summary>
        public List<XML_servico> lista_XML_servico = new List<XML_servico>();
        public List<XML_servico> lista_XML_servico2 = new List<XML_servico>();




        /// <summary>
        /// Public defaults for a long run of numbered text fields. Each one is set from one of a
        /// handful of StringTable getters, so fields that share a getter start with the same value.
        /// Other code can read them or overwrite them freely, because they are plain public fields.
        /// </summary>
        public string s_1_chave = StringTable.GetString16(); 
public string s_2_cnpjprestador = StringTable.GetString16(); 
public string s_3_codigocidade = StringTable.CachedString425() ; 
public string Uf = StringTable.GetString16(); 
public string s_5_dataemissao = StringTable.GetString16(); 
public string s_6_numeroinicial = StringTable.CachedString425() ; 
public string s_7_numerofinal = StringTable.CachedString425() ; 
public string s_8_especiedocumento = StringTable.GetString16(); 
public string s_9_serie = StringTable.GetString16(); 
public string s_10_valorcontabil = StringTable.CachedString447(); 
public string s_11_base_iss = StringTable.CachedString447(); 
public string s_12_aliq_iss = StringTable.CachedString447(); 
public string s_13_iss_calculado = StringTable.CachedString447(); 
public string s_14_observacao = StringTable.GetString16(); 
public string s_15_baseirrf = StringTable.CachedString447(); 
public string s_16_aliq_irrf = StringTable.CachedString447(); 
public string s_17_valor_irrf = StringTable.CachedString447(); 
public string s_18_condicao_pagamento = StringTable.GetString16(); 
public string s_19_conta_debito = StringTable.GetString16(); 
public string s_20_conta_credito = StringTable.GetString16(); 
public string Campo21 = StringTable.CachedString447(); 
public string s_22_valor_isenta_iss = StringTable.CachedString447(); 
public string Campo23 = StringTable.CachedString447(); 
public string Campo24 = StringTable.GetString16(); 
public string Campo25 = StringTable.CachedString447(); 
public string Campo26 = StringTable.GetString16(); 
public string Campo27 = StringTable.CachedString447(); 
public string Campo28 = StringTable.GetString16(); 
public string Campo29 = StringTable.CachedString447(); 
public string Campo30 = StringTable.GetString16(); 
public string Campo31 = StringTable.CachedString447(); 
public string Campo32 = StringTable.GetString16(); 
public string Campo33 = StringTable.CachedString447(); 
public string Campo34 = StringTable.GetString16(); 
public string Campo35 = StringTable.CachedString447(); 
public string Campo36 = StringTable.GetString16(); 
public string Campo37 = StringTable.CachedString447(); 
public string Campo38 = StringTable.GetString16(); 
public string Campo39 = StringTable.CachedString447(); 
public string Campo40 = StringTable.GetString16(); 
public string Campo41 = StringTable.CachedString447(); 
public string s_42_Valor_da_retenção_de_INSS_da_nota_de_serviço = StringTable.CachedString447(); 
public string Campo43 = StringTable.GetString16(); 
public string Campo44 = StringTable.GetString16(); 
public string s_45_tipo_lancamento = StringTable.GetString16(); 
public string Campo46 = StringTable.GetString16(); 
public string Campo47 = StringTable.GetString16(); 
public string Campo48 = StringTable.CachedString447(); 
public string s_49_codigo_atividade_municipal = StringTable.GetString16(); 
public string Campo50 = StringTable.GetString16(); 
public string Campo51 = StringTable.CachedString447(); 
public string Campo52 = StringTable.CachedString447(); 
public string Campo53 = StringTable.CachedString447(); 
public string Campo54 = StringTable.CachedString447(); 
public string Campo55 = StringTable.CachedString447(); 
public string Campo56 = StringTable.CachedString447(); 
public string Campo57 = StringTable.CachedString447(); 
public string Campo58 = StringTable.CachedString447(); 
public string Campo59 = StringTable.CachedString447(); 
public string Campo60 = StringTable.CachedString447(); 
public string Campo61 = StringTable.CachedString447(); 
public string Campo62 = StringTable.CachedString447(); 
public string Campo63 = StringTable.CachedString447(); 
public string Campo64 = StringTable.CachedString447(); 
public string Campo65 = StringTable.CachedString447(); 
public string Campo66 = StringTable.CachedString447(); 
public string Campo67 = StringTable.CachedString447(); 
public string Campo68 = StringTable.CachedString447(); 
public string Campo69 = StringTable.CachedString447(); 
public string Campo70 = StringTable.CachedString447(); 
public string Campo71 = StringTable.CachedString447(); 
public string Campo72 = StringTable.CachedString447(); 
public string Campo73 = StringTable.CachedString447(); 
public string Campo74 = StringTable.CachedString447(); 
public string Campo75 = StringTable.CachedString447(); 
public string Campo76 = StringTable.CachedString447(); 
public string Campo77 = StringTable.CachedString447(); 
public string Campo78 = StringTable.CachedString447(); 
public string Campo79 = StringTable.CachedString447(); 
public string Campo80 = StringTable.CachedString447(); 
public string Campo81 = StringTable.CachedString447(); 
public string Campo82 = StringTable.CachedString447(); 
public string Campo83 = StringTable.CachedString447(); 
public string Campo84 = StringTable.CachedString447(); 
public string Campo85 = StringTable.CachedString447(); 
public string Campo86 = StringTable.CachedString447(); 
public string Campo87 = StringTable.CachedString447(); 
public string Campo88 = StringTable.CachedString447(); 
public string Campo89 = StringTable.CachedString447(); 
public string Campo90 = StringTable.CachedString447(); 
public string Campo91 = StringTable.CachedString447(); 
public string Campo92 = StringTable.CachedString447(); 
public string Campo93 = StringTable.CachedString447(); 
public string Campo94 = StringTable.CachedString447(); 
public string Campo95 = StringTable.CachedString447(); 
public string Campo96 = StringTable.CachedString447(); 
public string Campo97 = StringTable.CachedString447(); 
public string s_98_tipo_observacao = StringTable.GetString16(); 
public string s_99_codigo_natureza = StringTable.GetString16(); 
public string s_100_valor_retencao_pis = StringTable.CachedString447(); 
public string s_101_valor_retencao_cofins = StringTable.CachedString447(); 
public string s_102_valor_da_contribuicao_social = StringTable.CachedString447(); 
public string Campo103 = StringTable.CachedString425() ; 
public string Campo104 = StringTable.GetString16(); 
public string Campo105 = StringTable.GetString16(); 
public string Campo106 = StringTable.GetString16(); 
public string s_107_Valor_da_Retencao_do_iss = StringTable.CachedString447(); 
public string Campo108 = StringTable.GetString16(); 
public string Campo109 = StringTable.GetString16(); 
public string Campo110 = StringTable.GetString16(); 
public string Campo111 = StringTable.GetString16(); 
public string s_112_Código_de_receita_da_Retenção_do_PIS = StringTable.CachedString425() ; 
public string s_113_Codigo_de_receita_da_Retenção_do_COFINS = StringTable.CachedString425() ; 
public string s_114_Código_de_receita_da_Retenção_da_CONTRIBUIÇÃO_social = StringTable.CachedString425() ; 
public string Campo115 = StringTable.GetString16(); 
public string Campo116 = StringTable.GetString16(); 
public string Campo117 = StringTable.GetString16(); 
public string Campo118 = StringTable.CachedString447(); 
public string Campo119 = StringTable.CachedString447(); 
public string Campo120 = StringTable.CachedString447(); 
public string Campo121 = StringTable.CachedString447(); 
public string Campo122 = StringTable.CachedString447(); 
public string Campo123 = StringTable.CachedString447(); 
public string Campo124 = StringTable.CachedString447(); 
public string Campo125 = StringTable.CachedString447(); 
public string Campo126 = StringTable.CachedString447(); 
public string Campo127 = StringTable.CachedString447(); 
public string Campo128 = StringTable.CachedString447(); 
public string Campo129 = StringTable.GetString16(); 
public string Campo130 = StringTable.GetString16(); 
public string Campo131 = StringTable.GetString16(); 
public string Campo132 = StringTable.CachedString447(); 
public string Campo133 = StringTable.CachedString447(); 
public string Campo134 = StringTable.GetString16(); 
public string Campo135 = StringTable.CachedString447(); 
public string Campo136 = StringTable.GetString16(); 
public string Campo137 = StringTable.GetString16(); 
public string Campo138 = StringTable.GetString16(); 
public string Campo139 = StringTable.GetString16(); 
public string Campo140 = StringTable.GetString16(); 
public string Campo141 = StringTable.CachedString447(); 
public string Campo142 = StringTable.GetString16(); 
public string Campo143 = StringTable.GetString16(); 
public string Campo144 = StringTable.GetString16(); 
public string Campo145 = StringTable.GetString16(); 
public string Campo146 = StringTable.GetString16(); 
public string Campo147 = StringTable.GetString16(); 
public string Campo148 = StringTable.GetString16(); 
public string Campo149 = StringTable.CachedString462() ; 
public string s_150_Chave_da_nota_NFSE = StringTable.GetString16(); 
public string Campo151 = StringTable.GetString16(); 
public string Campo152 = StringTable.CachedString447(); 
public string Campo153 = StringTable.CachedString447(); 
public string Campo154 = StringTable.CachedString447(); 
public string Campo155 = StringTable.GetString16(); 
public string Campo156 = StringTable.CachedString447(); 
public string Campo157 = StringTable.CachedString447(); 
public string Campo158 = StringTable.GetString16(); 
public string Campo159 = StringTable.CachedString447(); 
public string Campo160 = StringTable.CachedString447(); 
public string Campo161 = StringTable.CachedString447(); 
public string Campo162 = StringTable.GetString16(); 
public string Campo163 = StringTable.CachedString447(); 
public string Campo164 = StringTable.CachedString447(); 
public string Campo165 = StringTable.GetString16(); 
public string Campo166 = StringTable.GetString16(); 
public string s_167_Codigo_da_Natureza_de_Receita = StringTable.GetString16(); 
public string Campo168 = StringTable.GetString16(); 
public string Campo169 = StringTable.GetString16(); 
public string s_170_Codigo_de_receita_IRRF = StringTable.CachedString425() ; 
public string s_171_tipo_documento = StringTable.CachedString1081(); 
public string Campo172 = StringTable.GetString16(); 
public string Campo173 = StringTable.GetString16(); 
public string Campo174 = StringTable.CachedString447(); 
public string Campo175 = StringTable.CachedString447(); 
public string s_176_valor_da_Glosa = StringTable.CachedString447(); 
public string s_177_valor_do_PIS_de_retenção_da_Glosa = StringTable.CachedString447(); 
public string s_178_valor_do_COFINS_de_retenção_da_Glosa = StringTable.CachedString447(); 
public string s_179_alor_do_CSLL_de_retenção_da_Glosa = StringTable.CachedString447(); 
public string Campo180 = StringTable.CachedString447(); 
public string Campo181 = StringTable.CachedString447(); 
public string Campo182 = StringTable.CachedString447(); 
public string Campo183 = StringTable.GetString114(); 
public string Campo184 = StringTable.GetString16(); 
public string Campo185 = StringTable.GetString16(); 
public string Campo186 = StringTable.GetString16(); 
public string Campo187 = StringTable.GetString16(); 
public string s_188_indicador_da_natureza_da_retencao = StringTable.CachedString1082(); 
public string s_189_Codigo_da_atividade_para_contribuição_previdenciaria = StringTable.GetString16(); 
public string Campo190 = StringTable.GetString16(); 
public string Campo191 = StringTable.GetString73(); 
public string Campo192 = StringTable.GetString16(); 
public string Campo193 = StringTable.CachedString1081(); 
public string Campo194 = StringTable.CachedString1081(); 
public string Campo195 = StringTable.CachedString1081(); 
public string Campo196 = StringTable.GetString16(); 
public string Campo197 = StringTable.GetString16(); 
public string Campo198 = StringTable.GetString16(); 
public string Campo199 = StringTable.CachedString447(); 
public string Campo200 = StringTable.CachedString447(); 
public string Campo201 = StringTable.CachedString447(); 
public string s_202_cnpj_tomador = StringTable.GetString16(); 
public string Campo203 = StringTable.GetString16(); 
public string Campo204 = StringTable.GetString16(); 
public string Campo205 = StringTable.GetString16(); 
public string s_206_inscricao_estadual = StringTable.CachedString1083(); 
public string Campo207 = StringTable.GetString16(); 
public string Campo208 = StringTable.GetString16(); 
public string s_209_contafinanceira = StringTable.CachedString1084(); 
public string Campo210 = StringTable.GetString73(); 
public string Campo211 = StringTable.CachedString447(); 
public string Campo212 = StringTable.CachedString447(); 
public string Campo213 = StringTable.CachedString447(); 
public string Campo214 = StringTable.CachedString447(); 
public string Campo215 = StringTable.CachedString447(); 
public string Campo216 = StringTable.CachedString447(); 
public string Campo217 = StringTable.CachedString447(); 
public string Campo218 = StringTable.CachedString447(); 
public string Campo219 = StringTable.CachedString447(); 
public string Campo220 = StringTable.CachedString447(); 
public string Campo221 = StringTable.CachedString447(); 
public string s_222_ndicador_da_obra = StringTable.CachedString447(); 
public string s_223_CNO_Código_nacional_de_obra = StringTable.GetString16(); 
public string s_224_Tipo_do_serviço_conforme_tabela = StringTable.GetString16(); 
public string s_225_incidencia_cprb = StringTable.GetString16(); 
public string Campo226 = StringTable.GetString16(); 
public string Campo227 = StringTable.GetString16(); 
public string s_228_Chave_DFe_Sped = StringTable.GetString16(); 
public string Campo229 = StringTable.GetString16(); 
public string Campo230 = StringTable.GetString16(); 
public string Campo231 = StringTable.CachedString447(); 
public string Campo232 = StringTable.CachedString447(); 
public string Campo233 = StringTable.CachedString447(); 
public string s_234_Receita_INSS = StringTable.GetString16(); 
public string Campo235 = StringTable.CachedString447(); 
public string Campo236 = StringTable.GetString16(); 
public string Campo237 = StringTable.CachedString425() ; 
public string Campo238 = StringTable.CachedString425() ; 
public string Campo239 = StringTable.CachedString425() ; 
public string Campo240 = StringTable.CachedString425() ; 
public string Campo241 = StringTable.GetString16(); 
public string Campo242 = StringTable.GetString16(); 
public string Campo243 = StringTable.GetString16(); 
public string Campo244 = StringTable.GetString16(); 
public string Campo245 = StringTable.GetString16(); 
public string Campo246 = StringTable.GetString16(); 
public string Campo247 = StringTable.GetString16(); 
public string Campo248 = StringTable.GetString16(); 
public string Campo249 = StringTable.GetString16(); 
public string Campo250 = StringTable.GetString16(); 
public string Campo251 = StringTable.GetString16(); 
public string Campo252 = StringTable.GetString16(); 
public string Campo253 = StringTable.GetString16(); 
public string Campo254 = StringTable.GetString16(); 
public string Campo255 = StringTable.GetString16(); 
public string Campo256 = StringTable.GetString16(); 
public string Campo257 = StringTable.GetString16(); 
public string Campo258 = StringTable.GetString16(); 
public string Campo259 = StringTable.GetString16(); 
public string Campo260 = StringTable.GetString16(); 
public string Campo261 = StringTable.GetString16(); 
public string Campo262 = StringTable.GetString16(); 
public string Campo263 = StringTable.GetString16(); 
public string Campo264 = StringTable.GetString16(); 

        /// <summary>
        /// Each row pairs a column title with its width, and the width is stored as text that
        /// Convert.ToInt32 parses in the header loop. There are 23 rows, matching the 23 values
        /// written for each record. Header i and data value i both land in column ColumnLetter(i),
        /// so adding, removing or reordering a row here needs the same change in the data block.
        /// </summary>
        string[,] ColunasExcel = {
            { StringTable.CachedString941() , StringTable.CachedString1085() } ,
{ StringTable.CachedString1086() , StringTable.CachedString634() } ,
 { StringTable.CachedString1087() , StringTable.CachedString634() } ,
{ StringTable.CachedString1088() , StringTable.CachedString1085() } ,
 { StringTable.CachedString1089() , StringTable.CachedString634() } ,
 { StringTable.CachedString1090() , StringTable.CachedString634() } ,
 { StringTable.CachedString1091() , StringTable.CachedString633() } ,
 { StringTable.CachedString1092() , StringTable.CachedString633() } ,
 { StringTable.CachedString1093() , StringTable.CachedString633() } ,
 { StringTable.CachedString917() , StringTable.CachedString633() } ,
{ StringTable.CachedString1094() , StringTable.CachedString1085() } ,
{ StringTable.CachedString1095() , StringTable.CachedString467() } ,
 { StringTable.CachedString1096() , StringTable.CachedString621() } ,
 { StringTable.CachedString1097() , StringTable.CachedString633() } ,
 { StringTable.CachedString1098() , StringTable.CachedString633() } ,
 { StringTable.CachedString1099() , StringTable.CachedString621() } ,
{ StringTable.CachedString1100() , StringTable.CachedString633() } ,
 { StringTable.CachedString1101() , StringTable.CachedString633() } ,
 { StringTable.CachedString1102() , StringTable.CachedString633() } ,
 { StringTable.CachedString1103() , StringTable.CachedString633() } ,
 { StringTable.CachedString1104() , StringTable.CachedString633() } ,
{ StringTable.CachedString1105() , StringTable.CachedString633() } ,
 { StringTable.CachedString915() , StringTable.CachedString467() }
        };

        PdfSharp.Pdf.PdfDocument pdfDocument = new PdfSharp.Pdf.PdfDocument();

        private IContainer components = null;


        /// <summary>
        /// Field initializers, including the StringTable defaults and the empty record lists, run
        /// before InitializeComponent builds the controls.
        /// </summary>
        public FrmMonitor_XML_portal_Servico_nacional() =>
            InitializeComponent();

        /// <summary>
        /// Event-handler signature; each time it fires it replaces local with whatever
        /// WorkspaceInitializer.ResolveDataPath returns.
        /// </summary>
        void LoadLocalFolder(object sender, EventArgs e)
        {
            WorkspaceInitializer inicializador = new WorkspaceInitializer();
            local = inicializador.ResolveDataPath();
        }

        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Loads records from every matching file under caminho, including subfolders, and then
        /// makes them visible to the report by copying them into lista_XML_servico2.
        /// </summary>
        public void LerArquivosXmlNFeModelo55(string caminho)
        {

            DirectoryInfo dir = new DirectoryInfo(caminho);
            // GetFiles with AllDirectories searches the whole tree below caminho. If the folder
            // does not exist it throws, and nothing is caught here.
            FileInfo[] arquivos = dir.GetFiles(StringTable.CachedString1106(), SearchOption.AllDirectories);

            var XML_servicoBag = new ConcurrentBag<XML_servico>();
            StringBuilder sb = new StringBuilder();


            // Parallel.ForEach blocks until ParseXmlFile has run for every file, so the copy below
            // sees the completed pass. Files are processed concurrently and in no fixed order.
            // Exceptions from the iterations surface together as an AggregateException after the
            // loop ends, and in that case the copy is skipped.
            Parallel.ForEach(arquivos, ParseXmlFile);

            // Appends rather than replaces, so records already in lista_XML_servico2 from an
            // earlier call stay in place, ahead of the new ones.
            lista_XML_servico2.AddRange(lista_XML_servico);

        }

        /// <summary>
        /// Builds one worksheet from lista_XML_servico2 and saves it. Setup and save errors are
        /// caught by the outer handler, and each failing record by its own handler, with both shown
        /// in a message box. GerarDanfeNfseModelo runs afterwards whether or not the sheet was
        /// saved.
        /// </summary>
        public void Relatorio_excel_XML()
        {
            // The path is the file-name box text, a separator, the company code, another
            // separator, the company name and a suffix, joined as they are typed.
            string caminhoPlanilha = FileNameTextBox.Text + StringTable.GetString311() + txtCodigoEmpresa.Text + StringTable.GetString69() + txtRazaoSocial.Text + StringTable.CachedString1107();
            // Only skips the export when the joined path equals this StringTable value; the code
            // does no other check on the path.
            if (caminhoPlanilha != StringTable.GetString16())
            {
                try
                {
                    string regra = StringTable.CachedString1108();
                    Regex expression = new Regex(regra, RegexOptions.IgnoreCase);

                    var lista = lista_XML_servico2;

                    int linha = 0;

                    // The package is disposed when this block ends. If anything throws before
                    // SaveAs, the outer catch runs and no file is written.
                    using (ExcelPackage pck = new ExcelPackage())
                    {
                        ExcelWorksheet ws = pck.Workbook.Worksheets.Add(StringTable.CachedString1109());
                        // The first title rows hold two fixed bold labels, the company code joined
                        // with the encrypted company name, and the encrypted Cnpj_auditoria.
                        ws.Cells[StringTable.CachedString653()].Value = StringTable.CachedString1110();
                        ws.Cells[StringTable.CachedString653()].Style.Font.Bold = true;
                        ws.Cells[StringTable.CachedString1111()].Value = StringTable.CachedString1112();
                        ws.Cells[StringTable.CachedString1111()].Style.Font.Bold = true;
                        ws.Cells[StringTable.CachedString654()].Value = txtCodigoEmpresa.Text + StringTable.GetString69() + dataAccess.EncryptString(txtRazaoSocial.Text);
                        ws.Cells[StringTable.CachedString830()].Value = dataAccess.EncryptString(Cnpj_auditoria);
                        // FreezePanes(4, 1) keeps the first three rows in view while scrolling and
                        // freezes no columns. That lines up with the first data row, which is row
                        // 4 below.
                        ws.View.FreezePanes(4, 1);
                        ws.Cells[StringTable.CachedString1113()].AutoFilter = true;




                        int indiceColuna = 0;
                        string tituloColuna = StringTable.GetString16();
                        int larguraColuna = 0;
                        for (int i = 0; i < ColunasExcel.GetLength(0); i++)
                        {
                            tituloColuna = ColunasExcel[i, 0];
                            // A width entry that is not numeric makes Convert.ToInt32 throw. That
                            // jumps to the outer catch, so no file is saved at all.
                            larguraColuna = Convert.ToInt32(ColunasExcel[i, 1]);

                            // indiceColuna always equals i here, so header k lands in the k-th column
                            // counting from zero.
                            string letra = ColumnLetter(indiceColuna);
                            ws.Cells[letra + StringTable.CachedString672()].Value = tituloColuna;
                            ws.Cells[letra + StringTable.CachedString672()].Style.Font.Bold = true;
                            // ws.Column is one-based while indiceColuna is zero-based, hence the +
                            // 1. For example, index 0 maps to letter A and to Column(1).
                            ws.Column(indiceColuna + 1).Width = larguraColuna;

                            indiceColuna++;
                        }

                        // Data starts on row 4, directly under the frozen block.
                        linha = 4;

                        List<string> letras_plan = new List<string>();
                        // Precomputes letters for indexes 0 to 499 so each cell address is a list
                        // lookup. Each record uses only indexes 0 to 22, so l runs 0, 1, … 22 and
                        // gives A through W.
                        for (int cont = 0; cont < 500; cont++)
                        {
                            letras_plan.Add(ColumnLetter(cont));
                        }

                        foreach (XML_servico XML_servicoAuditado in lista)
                        {

                            // Guards one record at a time. If a cell write throws, a message box
                            // appears for that record and linha is not advanced. The next record
                            // then writes into the same row, over whatever the failed one had
                            // already filled in.
                            try
                            {

                                int l = 0;
                                // l++ picks the current letter and then advances it. The order of
                                // these 23 lines must stay in step with the rows of ColunasExcel.
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.nome_tomador;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.cnpj_tomador;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.municipio_tomador;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.nome_emitente;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.cnpj_emitente;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.municipio_emitente;
                                // Dates are turned into text with StringTable formats, so these
                                // cells hold strings rather than date values.
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.data_protocolo.ToString(StringTable.GetString68());
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.data_emissao.ToString(StringTable.GetString68());
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.competencia.ToString(StringTable.CachedString652());
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.numero;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.codigo_de_tributacao_nacional;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.descricao_do_servico;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.local_da_prestacao;
                                // Amounts and rates are assigned as the record holds them, so the
                                // cell type follows the property's type.
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.valor_do_servico;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.aliquota;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.retencao;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.issqn_apurado;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.vRetIRRF;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.vPis;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.vCofins;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.vRetCSLL;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.vRetCP;
                                ws.Cells[letras_plan[l++] + linha].Value = XML_servicoAuditado.chaveacesso;

                                // Advances only after all 23 cells were written without an
                                // exception.
                                linha++;

                            }

                            catch (Exception ex)
                            {

                                string message = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                                string title = StringTable.GetString89();
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                MessageBoxIcon icon = MessageBoxIcon.Hand;
                                MessageBox.Show(message, title, buttons, icon);

                            }

                        }


                        // Sets the sheet's initial view to 70 percent zoom; the cell data is
                        // unchanged.
                        ws.View.ZoomScale = 70;

                        // Writes the package to the path built at the top; this is the only point
                        // where the spreadsheet reaches disk.
                        pck.SaveAs(new FileInfo(caminhoPlanilha));
                            
                    }


                }
                catch (Exception ex)
                {

                    // Reached for failures outside the per-record handler, such as a bad width or
                    // a failing SaveAs. It shows the exception message and stack trace, then
                    // execution carries on to GerarDanfeNfseModelo.
                    string message = StringTable.GetString87() + ex.Message + StringTable.GetString88() + ex.StackTrace;
                    string title = StringTable.GetString89();
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Hand;
                    MessageBox.Show(message, title, buttons, icon);

                }
            }

            // Runs after every call, including when the path check skipped the export and when the
            // export failed.
            GerarDanfeNfseModelo();
        }

        /// <summary>
        /// Converts a zero-based index to spreadsheet column letters in bijective base 26. Index 0
        /// gives A, 25 gives Z, 26 gives AA, 27 gives AB, 701 gives ZZ and 702 gives AAA. Negative
        /// input skips the loop and returns the starting string.
        /// </summary>
        string ColumnLetter(int posicao1)
        {

            string letra = StringTable.GetString16();

            while (posicao1 >= 0)
            {
                // Takes the lowest digit (0 to 25) and adds 65, the code of A, then prepends the
                // letter. For example, 27 % 26 = 1 gives B.
                letra = (char)(posicao1 % 26 + 65) + letra;
                // Subtracting 1 is needed because this numbering has no zero digit. For 26, 26 /
                // 26 - 1 = 0, which yields a second A (giving AA) and then stops at -1; without
                // the - 1 it would give BA.
                posicao1 = posicao1 / 26 - 1;
            }

            return letra;
        }


    }
}
