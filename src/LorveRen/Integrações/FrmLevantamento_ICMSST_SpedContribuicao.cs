/*
 * Looks up a company, finds its SPED files, and processes either one period or each month of one
 * year. The user types a client code. BuscarEmpresa_com_lancamento finds the matching company,
 * stores its Cnpj in Cnpj_auditoria, and enables the start button only when that Cnpj has 14
 * characters. The start button asks whether to run by year. botaoImportar_anual calls
 * Leitura_dos_arquivos once for each calendar month that has a matching file, while botaoImportar
 * calls it once for the chosen or latest period. Both rebuild the file list through
 * listar_arquivos_sped before choosing, and both end by showing Lista_de_log_de_compesacao in a
 * log window.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

using Newtonsoft.Json;

using System.Linq;
using System.Text.RegularExpressions;
using LorveRen.W_classes;
#endregion

namespace LorveRen.Integrações
{
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {
        public TextBox txtRazaoSocial;
        private Label lblRazaoSocial;
        public TextBox txt_cod_cliente;
        private Button btnIniciar_SPED_INFORMA_ICMS;
        public TextBox txt_speds_atual;
        private Label lblSpeds;
        private Label label1;
        private TextBox txt_xmls_recebimentos;
        private ToolStrip toolStrip8;
        private ToolStripButton toolStripButton_Atualiza_Speds;
        private ToolStrip toolStrip7;
        private ToolStripButton toolStripButton_sped_saida;
        private OpenFileDialog Buscar_sped_atual;
        private OpenFileDialog Buscar_recebimentos; 
        private FolderBrowserDialog selecionar_pasta_sped_atual;
        private FolderBrowserDialog selecionar_pasta_recebimentos;
        private Label lblPlanilha_cst;
        private TextBox txt_planilha_cst;
        private ToolStrip toolStrip10;
        private ToolStripButton toolStripButton_ajustar_c170;
        private OpenFileDialog Buscar_arquivo_saidas;
        /// <summary>
        /// acesso_dados holds the company list used by the lookup and the SPED file list that both
        /// import paths read right after listar_arquivos_sped runs, so its contents carry over
        /// between clicks until those lists are cleared.
        /// </summary>
        private Acesso_dados acesso_dados = new Acesso_dados();
        private Classe_NFE NF_e = new Classe_NFE();
        private Monitor_de_XML monitorxml = new Monitor_de_XML();
        App.Resources.CodeTable municipios = new App.Resources.CodeTable();
        private Leitura_de_tabelas_sefaz_es sefaz = new Leitura_de_tabelas_sefaz_es();
        /// <summary>
        /// Set only by BtnPesquisarBD_Click, from the data path the workspace initializer resolves.
        /// </summary>
        public string local = string.Empty;
        /// <summary>
        /// Set only when a looked-up company has a 14-character Cnpj. A later lookup that finds
        /// nothing or a shorter value does not reset it, so the previous value remains.
        /// </summary>
        public string Cnpj_auditoria = string.Empty;
        public string periodo = string.Empty;

        /// <summary>
        /// Each browse button keeps the folder of the last file picked so its next dialog opens
        /// there. While a field is empty, the dialog opens at a fixed default folder instead.
        /// </summary>
        private string SelectedPath_speds_atual = string.Empty;
        private string SelectedPath_recebimentos = string.Empty;
        private string SelectedPath_planilhacst = string.Empty;

        /// <summary>
        /// Both import paths empty this at the start of a run and show it in the log window at the
        /// end, so it covers only the latest run.
        /// </summary>
        public string Lista_de_log_de_compesacao = string.Empty;
        /// <summary>
        /// The date 2000-01-01 means that no period has been chosen. The import methods reset both
        /// dates to it before each run. The yearly path later overwrites them with each month's
        /// bounds, so during the loop they hold the month being processed.
        /// </summary>
        public DateTime Data_Inicial_selecao = new DateTime(2000, 1, 1);
        public DateTime Data_Final_selecao = new DateTime(2000, 1, 1);

        private DateTime hora_inicio = DateTime.Now;
        private DateTime hora_fim = DateTime.Now;

        #region Variaveis globais
        /// <summary>
        /// These working lists persist for the life of the form. Of them, the import methods here
        /// clear only lista_registro_0220 before a run.
        /// </summary>
        List<bloco0200> lista_bloco0200 = new List<bloco0200>();
        List<Xmlfaltante> lista_Xmlfaltante = new List<Xmlfaltante>();
        List<Recolhimento_planilha_ICMSR> lista_Recolhimento_planilha_ICMSR = new List<Recolhimento_planilha_ICMSR>();

        List<Similirialidade> Lista_de_itens_similares = new List<Similirialidade>();
        List<Similirialidade_codigos_ja_utilizados> Lista_de_codigos_ja_utilizados_para_agrupar = new List<Similirialidade_codigos_ja_utilizados>();
        List<Novo_sped_contribuicao> lista_Novo_sped_contribuicao = new List<Novo_sped_contribuicao>();
        List<sped_contribuicao> Itens_sped_recoolhimento = new List<sped_contribuicao>();
        List<valorbasepiscofins> lista_valorbasepiscofins = new List<valorbasepiscofins>();
        List<registro_0220> lista_registro_0220 = new List<registro_0220>();

        /// <summary>
        /// btnIniciar_Click sets this on every click: true when the user picks the yearly run,
        /// false otherwise.
        /// </summary>
        public bool gerar_por_ano = false;

        private string[,] array_cell_text_itens_resumo = new string[,]
        {
            { coi.cpt.nJ() , coi.cpt.FO()},
            { coi.cpt.nL() , coi.cpt.CSb()},
            { coi.cpt.nk() , coi.cpt.CSb()},
            { coi.cpt.nj() , coi.cpt.Fo()},
            { coi.cpt.cHr() , coi.cpt.CtU()},
            { coi.cpt.CYx() , coi.cpt.CSa()},
            { coi.cpt.cHS() , coi.cpt.CSB()},
            { coi.cpt.nM() , coi.cpt.eP()},
            { coi.cpt.CrO() , coi.cpt.Fo()},
            { coi.cpt.nl() , coi.cpt.CSa()},
            { coi.cpt.jk() , coi.cpt.CSa()},
            { coi.cpt.jL() , coi.cpt.CSa()},
            { coi.cpt.jK() , coi.cpt.Fo()},
            { coi.cpt.Cro() , coi.cpt.Fo()},
            { coi.cpt.cHs() , coi.cpt.Fo()},
            { coi.cpt.cHT() , coi.cpt.Fn()},
            { coi.cpt.CrP() , coi.cpt.dK()},
            { coi.cpt.cHt() , coi.cpt.dK()},
            { coi.cpt.Ie() , coi.cpt.jN()},
            { coi.cpt.jm() , coi.cpt.jN()},
            { coi.cpt.CrQ() , coi.cpt.eO()},
            { coi.cpt.Crm() , coi.cpt.eO()},
            { coi.cpt.CrM() , coi.cpt.O()},
            { coi.cpt.Crn() , coi.cpt.Fo()},
            { coi.cpt.cHU() , coi.cpt.eO()},
            { coi.cpt.Crp() , coi.cpt.O()},
            { coi.cpt.cHu() , coi.cpt.Fo()},
            { coi.cpt.CRP() , coi.cpt.eO()},
            { coi.cpt.CRp() , coi.cpt.O()},
            { coi.cpt.CRQ() , coi.cpt.eO()},
            { coi.cpt.CrS() , coi.cpt.eO()},
            { coi.cpt.cHV() , coi.cpt.eO()},
            { coi.cpt.Crs() , coi.cpt.eO()},
            { coi.cpt.cHv() , coi.cpt.eO()},
            { coi.cpt.cHW() , coi.cpt.eO()},
            { coi.cpt.nS() , coi.cpt.eO()},
            { coi.cpt.cHw() , coi.cpt.O()},
            { coi.cpt.cHX() , coi.cpt.eO()},
            { coi.cpt.cHx() , coi.cpt.jN()},
            { coi.cpt.ns() , coi.cpt.O()},
            { coi.cpt.cHY() , coi.cpt.jN()},
            { coi.cpt.nT() , coi.cpt.O()},
            { coi.cpt.Crq() , coi.cpt.O()},
            { coi.cpt.CrR() , coi.cpt.O()},
            { coi.cpt.Crr() , coi.cpt.eO()},
            { coi.cpt.cHy() , coi.cpt.O()},
            { coi.cpt.nu() , coi.cpt.cHZ()},
            { coi.cpt.cHz() , coi.cpt.lb()},
            { coi.cpt.chA() , coi.cpt.Fh()},
            { coi.cpt.cha() , coi.cpt.jj()},
            { coi.cpt.chB() , coi.cpt.jN()},
            { coi.cpt.chb() , coi.cpt.CYD()},
            { coi.cpt.chC() , coi.cpt.eO()},
            { coi.cpt.chc() , coi.cpt.O()},
            { coi.cpt.chD() , coi.cpt.eO()},
            { coi.cpt.chd() , coi.cpt.Fo()},
            { coi.cpt.chE() , coi.cpt.Fo()},
            { coi.cpt.che() , coi.cpt.Fo()},
            { coi.cpt.chF() , coi.cpt.dp()}
        };

        private string[,] array_cell_text_sped7 = new string[,]
        {
            { coi.cpt.chf() , coi.cpt.CSB()},
            { coi.cpt.chG() , coi.cpt.CSB()},
            { coi.cpt.chg() , coi.cpt.Fn()},
            { coi.cpt.CYV() , coi.cpt.CSB()},
            { coi.cpt.CYw() , coi.cpt.dK()},
            { coi.cpt.cfT() , coi.cpt.eO()},
            { coi.cpt.chH() , coi.cpt.eO()},
            { coi.cpt.chh() , coi.cpt.CSB()},
            { coi.cpt.Fq() , coi.cpt.jj()},
            { coi.cpt.chI() , coi.cpt.Fo()},
            { coi.cpt.chi() , coi.cpt.CSa()},
            { coi.cpt.cAp() , coi.cpt.CSa()},
            { coi.cpt.chJ() , coi.cpt.Cwk()},
            { coi.cpt.chj() , coi.cpt.Fo()},
            { coi.cpt.chK() , coi.cpt.Fn()},
            { coi.cpt.chk() , coi.cpt.jj()},
            { coi.cpt.chL() , coi.cpt.Fn()},
            { coi.cpt.chl() , coi.cpt.CSc()},
            { coi.cpt.chM() , coi.cpt.Fo()},
            { coi.cpt.chm() , coi.cpt.Fo()}
        };

        private string[,] array_cell_text_sped0 = new string[,]
        {
            { coi.cpt.jH() , coi.cpt.O()},
            { coi.cpt.IC() , coi.cpt.P()},
            { coi.cpt.Ctu() , coi.cpt.P()},
            { coi.cpt.IB() , coi.cpt.CtV()}
        };

        private string[,] campos_tabela_4 = new string[,]
        {
            { coi.cpt.CwW() , coi.cpt.Fo()},
            { coi.cpt.Cww() , coi.cpt.Fo()},
            { coi.cpt.FZ() , coi.cpt.CtU()},
            { coi.cpt.Cwu() , coi.cpt.CSa()},
            { coi.cpt.CwV() , coi.cpt.CSa()},
            { coi.cpt.Cwx() , coi.cpt.jN()},
            { coi.cpt.CwY() , coi.cpt.Fo()},
            { coi.cpt.CwJ() , coi.cpt.jN()},
            { coi.cpt.jk() , coi.cpt.CSa()},
            { coi.cpt.jL() , coi.cpt.CSa()},
            { coi.cpt.jm() , coi.cpt.CSa()},
            { coi.cpt.CXd() , coi.cpt.CSa()},
            { coi.cpt.IC() , coi.cpt.CSB()},
            { coi.cpt.chN() , coi.cpt.jj()},
            { coi.cpt.chn() , coi.cpt.eO()},
            { coi.cpt.ka() , coi.cpt.dh()},
            { coi.cpt.Cwj() , coi.cpt.O()},
            { coi.cpt.Ie() , coi.cpt.jN()},
            { coi.cpt.Fq() , coi.cpt.eO()},
            { coi.cpt.kd() , coi.cpt.eO()},
            { coi.cpt.chO() , coi.cpt.eO()},
            { coi.cpt.CXA() , coi.cpt.eO()},
            { coi.cpt.nS() , coi.cpt.eO()},
            { coi.cpt.ns() , coi.cpt.eO()},
            { coi.cpt.nT() , coi.cpt.eO()},
            { coi.cpt.cho() , coi.cpt.cHZ()},
            { coi.cpt.chP() , coi.cpt.lb()},
            { coi.cpt.chp() , coi.cpt.lb()},
            { coi.cpt.IB() , coi.cpt.dp()},
            { coi.cpt.chQ() , coi.cpt.dp()},
            { coi.cpt.chq() , coi.cpt.chR()}
        };

        /// <summary>
        /// Has the same opening rows and the same final three rows as campos_tabela_4, but drops
        /// some of its middle rows and swaps in others.
        /// </summary>
        private string[,] array_cell_text = new string[,]
        {
            { coi.cpt.CwW() , coi.cpt.Fo()},
            { coi.cpt.Cww() , coi.cpt.Fo()},
            { coi.cpt.FZ() , coi.cpt.CtU()},
            { coi.cpt.Cwu() , coi.cpt.CSa()},
            { coi.cpt.CwV() , coi.cpt.CSa()},
            { coi.cpt.Cwx() , coi.cpt.jN()},
            { coi.cpt.CwY() , coi.cpt.Fo()},
            { coi.cpt.CwJ() , coi.cpt.jN()},
            { coi.cpt.jk() , coi.cpt.CSa()},
            { coi.cpt.jL() , coi.cpt.CSa()},
            { coi.cpt.jm() , coi.cpt.CSa()},
            { coi.cpt.CXd() , coi.cpt.CSa()},
            { coi.cpt.IC() , coi.cpt.CSB()},
            { coi.cpt.chn() , coi.cpt.eO()},
            { coi.cpt.ka() , coi.cpt.dh()},
            { coi.cpt.Cwj() , coi.cpt.O()},
            { coi.cpt.Ie() , coi.cpt.jN()},
            { coi.cpt.Fq() , coi.cpt.eO()},
            { coi.cpt.kd() , coi.cpt.eO()},
            { coi.cpt.CXA() , coi.cpt.eO()},
            { coi.cpt.cho() , coi.cpt.cHZ()},
            { coi.cpt.chr() , coi.cpt.Fn()},
            { coi.cpt.chS() , coi.cpt.Fh()},
            { coi.cpt.chs() , coi.cpt.Fo()},
            { coi.cpt.chT() , coi.cpt.Cwk()},
            { coi.cpt.IB() , coi.cpt.dp()},
            { coi.cpt.chQ() , coi.cpt.dp()},
            { coi.cpt.chq() , coi.cpt.chR()}
        };

        private string[,] array_cell_text_sped = new string[,]
        {
            { coi.cpt.bu() , coi.cpt.Fo()},
            { coi.cpt.ka() , coi.cpt.jM()},
            { coi.cpt.jk() , coi.cpt.eO()},
            { coi.cpt.jL() , coi.cpt.eO()},
            { coi.cpt.cht() , coi.cpt.Ff()},
            { coi.cpt.chU() , coi.cpt.CSf()}
        };

        private string[,] array_cell_text_sped6 = new string[,]
        {
            { coi.cpt.chu() , coi.cpt.Fo()},
            { coi.cpt.chV() , coi.cpt.Fo()},
            { coi.cpt.bV() , coi.cpt.CtU()},
            { coi.cpt.IC() , coi.cpt.CSa()},
            { coi.cpt.chv() , coi.cpt.CSB()},
            { coi.cpt.ka() , coi.cpt.jM()},
            { coi.cpt.Ie() , coi.cpt.eO()},
            { coi.cpt.Fq() , coi.cpt.Cwk()},
            { coi.cpt.jm() , coi.cpt.Fo()},
            { coi.cpt.chW() , coi.cpt.Fo()},
            { coi.cpt.chw() , coi.cpt.Fo()},
            { coi.cpt.chX() , coi.cpt.Fo()},
            { coi.cpt.jV() , coi.cpt.CSa()},
            { coi.cpt.CYq() , coi.cpt.CSa()},
            { coi.cpt.chx() , coi.cpt.Fn()},
            { coi.cpt.jk() , coi.cpt.jN()},
            { coi.cpt.jL() , coi.cpt.eO()},
            { coi.cpt.Cwj() , coi.cpt.CSb()},
            { coi.cpt.CwJ() , coi.cpt.eO()},
            { coi.cpt.CYO() , coi.cpt.eO()},
            { coi.cpt.IB() , coi.cpt.eO()},
            { coi.cpt.CYo() , coi.cpt.eO()},
            { coi.cpt.chY() , coi.cpt.eO()},
            { coi.cpt.CYP() , coi.cpt.cHZ()}
        };

        private List<sped> lista_sped_1 = new List<sped>();
        private List<sped> lista_sped_2 = new List<sped>();

        private IContainer components = null;
        #endregion

        #region inio
        public FrmLevantamento_ICMSST_SpedContribuicao()
        {
            InitializeComponent();
        }

        private void BtnPesquisarBD_Click(object sender, EventArgs e)
        {
            // Each click builds a new initializer and overwrites local with the path it resolves.
            App.Resources.WorkspaceInitializer DA = new App.Resources.WorkspaceInitializer();

            local = DA.ResolveDataPath();
        }

       
        public void apagarpastas()
        {
            // The base folder and the search pattern below are fixed values, so this always works
            // on the same tree.
            string caminho = coi.cpt.chy();

            foreach (string fileName in Directory.GetFiles(caminho, coi.cpt.CF(), SearchOption.AllDirectories))
            {
                // Files whose names end with spedcontribuicao.txt, in any letter case, are kept.
                // Every other file is deleted, and a failed delete is ignored so one locked file
                // does not stop the rest.
                if (!fileName.EndsWith("spedcontribuicao.txt", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            // This runs after the file pass so folders emptied by it can also go. A folder is
            // removed only if it has no files and no subfolders when checked. The non-recursive
            // Delete never removes content, and errors are ignored.
            foreach (string dir in Directory.GetDirectories(caminho, coi.cpt.CF(), SearchOption.AllDirectories))
            {
                try
                {
                    if (Directory.GetFiles(dir).Length == 0 && Directory.GetDirectories(dir).Length == 0)
                    {
                        Directory.Delete(dir, false);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void btnBuscarSpeds_atual_Click(object sender, EventArgs e)
        {
            // Masking depends on whether EncryptString returns something other than its input for
            // this value. If it does, the path box shows asterisks. If the output equals the
            // input, the path stays readable.
            string passowordstatus = acesso_dados.EncryptString(coi.cpt.z());

            // Answering Yes picks one file and No picks a folder. In both cases the box is cleared
            // first, so a cancelled dialog leaves it empty.
            if (MessageBox.Show(coi.cpt.FR(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //Processar pasta de arquivos ou pastas
                txt_speds_atual.Text = string.Empty;
                Buscar_sped_atual.Multiselect = false;
                Buscar_sped_atual.Title = coi.cpt.jT();
                Buscar_sped_atual.InitialDirectory = string.IsNullOrEmpty(SelectedPath_speds_atual) ? coi.cpt.ccx() : SelectedPath_speds_atual;
                Buscar_sped_atual.CheckFileExists = true;
                Buscar_sped_atual.CheckPathExists = true;
                Buscar_sped_atual.FilterIndex = 2;
                Buscar_sped_atual.ReadOnlyChecked = true;
                Buscar_sped_atual.ShowReadOnly = true;
                DialogResult result = Buscar_sped_atual.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // Multiselect is false, so this loop appends one name and the box ends up
                    // holding a single path.
                    foreach (String file in Buscar_sped_atual.FileNames)
                    {
                        txt_speds_atual.Text += file;
                    }

                    // Remembers the file's folder so the next file dialog opens in it. The folder
                    // branch below does not update this value.
                    SelectedPath_speds_atual = Path.GetDirectoryName(Buscar_sped_atual.FileName); ;
                }
                if (passowordstatus != coi.cpt.z())
                {
                    txt_speds_atual.PasswordChar = '*';
                }
            }
            else
            {
                txt_speds_atual.Text = string.Empty;

                //processar por pasta de XMLS
                DialogResult processfolder = selecionar_pasta_recebimentos.ShowDialog();
                if (processfolder == System.Windows.Forms.DialogResult.OK)
                {
                    txt_speds_atual.Text += selecionar_pasta_recebimentos.SelectedPath;

                }
                if (passowordstatus != coi.cpt.z())
                {
                    txt_speds_atual.PasswordChar = '*';
                }
            }
        }

        private void btnBuscarxmlRecebimentos_Click(object sender, EventArgs e)
        {
            // Works like the SPED browse button but fills the receipts box and keeps its own
            // remembered folder.
            string passowordstatus = acesso_dados.EncryptString(coi.cpt.z());

            if (MessageBox.Show(coi.cpt.FR(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //Processar pasta de arquivos ou pastas
                txt_xmls_recebimentos.Text = string.Empty;
                Buscar_recebimentos.Multiselect = false;
                Buscar_recebimentos.Title = coi.cpt.jT();
                Buscar_recebimentos.InitialDirectory = string.IsNullOrEmpty(SelectedPath_recebimentos) ? coi.cpt.ccx() : SelectedPath_recebimentos;
                Buscar_recebimentos.CheckFileExists = true;
                Buscar_recebimentos.CheckPathExists = true;
                Buscar_recebimentos.FilterIndex = 2;
                Buscar_recebimentos.ReadOnlyChecked = true;
                Buscar_recebimentos.ShowReadOnly = true;
                DialogResult result = Buscar_recebimentos.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String file in Buscar_recebimentos.FileNames)
                    {
                        txt_xmls_recebimentos.Text += file;
                    }

                    SelectedPath_recebimentos = Path.GetDirectoryName(Buscar_recebimentos.FileName); ;
                }
                if (passowordstatus != coi.cpt.z())
                {
                    txt_xmls_recebimentos.PasswordChar = '*';
                }
            }
            else
            {
                txt_xmls_recebimentos.Text = string.Empty;

                //processar por pasta de XMLS
                DialogResult processfolder = selecionar_pasta_sped_atual.ShowDialog();
                if (processfolder == System.Windows.Forms.DialogResult.OK)
                {
                    txt_xmls_recebimentos.Text += selecionar_pasta_sped_atual.SelectedPath;

                }
                if (passowordstatus != coi.cpt.z())
                {
                    txt_xmls_recebimentos.PasswordChar = '*';
                }
            }
        }

        private void BtnBuscar_cst_Click(object sender, EventArgs e)
        {
            string passowordstatus = acesso_dados.EncryptString(coi.cpt.z());

            // Unlike the other two browse buttons, answering No does nothing here: the box keeps
            // its old text and no folder dialog opens.
            if (MessageBox.Show(coi.cpt.FR(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //Processar pasta de arquivos ou pastas
                txt_planilha_cst.Text = string.Empty;
                Buscar_arquivo_saidas.Multiselect = false;
                Buscar_arquivo_saidas.Title = coi.cpt.jT();
                Buscar_arquivo_saidas.InitialDirectory = string.IsNullOrEmpty(SelectedPath_planilhacst) ? coi.cpt.ccx() : SelectedPath_planilhacst;
                Buscar_arquivo_saidas.CheckFileExists = true;
                Buscar_arquivo_saidas.CheckPathExists = true;
                Buscar_arquivo_saidas.FilterIndex = 2;
                Buscar_arquivo_saidas.ReadOnlyChecked = true;
                Buscar_arquivo_saidas.ShowReadOnly = true;
                DialogResult result = Buscar_arquivo_saidas.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String file in Buscar_arquivo_saidas.FileNames)
                    {
                        txt_planilha_cst.Text += file;
                    }

                    SelectedPath_planilhacst = Path.GetDirectoryName(Buscar_arquivo_saidas.FileName); ;
                }
                if (passowordstatus != coi.cpt.z())
                {
                    txt_planilha_cst.PasswordChar = '*';
                }
            }

        }

        private void btnBuscarPorCodCliente_Click(object sender, EventArgs e)
        {
            BuscarEmpresa_com_lancamento();
        }

        /// <summary>
        /// Clears the name and disables the start button before searching, so a code with no
        /// matching company leaves both that way. The loop stops at the first company whose
        /// internal id, as text, equals the typed code exactly.
        /// </summary>
        public void BuscarEmpresa_com_lancamento()
        {
            txtRazaoSocial.Text = string.Empty;
            btnIniciar_SPED_INFORMA_ICMS.Enabled = false;
            acesso_dados.SelecionarTodasEmpresas();
            foreach (LorveRen.W_classes.minhareceita.Empresa empresa in acesso_dados.listaEmpresas)
            {
                if (txt_cod_cliente.Text == empresa.id_sistema_interno.ToString())
                {
                    // The displayed name is EncryptString's output for the stored name, with every
                    // match of the fixed pattern removed.
                    txtRazaoSocial.Text = System.Text.RegularExpressions.Regex.Replace(acesso_dados.EncryptString(empresa.RazaoSocial),
        coi.cpt.chZ(), string.Empty);

                    // Only a 14-character Cnpj enables processing. A match with any other length
                    // still shows the name but leaves the start button disabled and Cnpj_auditoria
                    // unchanged.
                    if (empresa.Cnpj.Length == 14)
                    {
                        Cnpj_auditoria = empresa.Cnpj;
                        btnIniciar_SPED_INFORMA_ICMS.Enabled = true;
                        // Convert.ToUInt64 throws FormatException for a 14-character value that is
                        // not all digits, and that exception is not caught here. The reformatted
                        // text is written back into the cached company object in
                        // acesso_dados.listaEmpresas, so it changes that shared list.
                        empresa.Cnpj = Convert.ToUInt64(empresa.Cnpj).ToString(coi.cpt.ag());
                    }
                    break;
                }
            }
        }

        #endregion

        #region Importação de XMLS_EMITIDOS_FUTURAMENTE
        public void botaoImportar()
        {
            // The log text, the file list and the 0220 records are reset first so results from an
            // earlier run do not mix into this one.
            Lista_de_log_de_compesacao = string.Empty;

            bool criarComplemento = false;

            acesso_dados.lista_lista_de_arquivos_sped.Clear();

            lista_registro_0220.Clear();

            // The dates go back to the no-selection marker, so they change only if the dialog
            // below is confirmed.
            Data_Inicial_selecao = new DateTime(2000, 1, 1);
            Data_Final_selecao = new DateTime(2000, 1, 1);
            FrmData Dge = new FrmData();
            Dge.MdiParent = null;
            string caminhodearquivos = string.Empty;
            listar_arquivos_sped();
            // With two or more files, the user picks the period in a date dialog. With one or
            // none, the else branch below takes the path without asking.
            if (acesso_dados.lista_lista_de_arquivos_sped.Count > 1)
            {
                // Sorting by start date descending and breaking after the first item seeds the
                // date dialog with the latest period, for example March over February.
                // caminhodearquivos is also set so a path exists if the dialog is cancelled.
                foreach (LorveRen.W_classes.Acesso_dados.lista_de_arquivos_sped criterio in acesso_dados.lista_lista_de_arquivos_sped.ToList().OrderByDescending(cdc => cdc.datainicial))
                {
                    Dge.DataInicial2 = criterio.datainicial;
                    Dge.DataFinal2 = criterio.datafinal;
                    caminhodearquivos = criterio.caminho;
                    break;
                }

                if (Dge.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Data_Inicial_selecao = Dge.DataInicial2;
                    Data_Final_selecao = Dge.DataFinal2;
                    caminhodearquivos = string.Empty;
                    foreach (LorveRen.W_classes.Acesso_dados.lista_de_arquivos_sped criterio in acesso_dados.lista_lista_de_arquivos_sped)
                    {
                        // Only an exact match on both the start and the end date sets the path.
                        // Dates that match no file leave it empty, so no other period's file is
                        // reprocessed under them. If the dialog is cancelled, the run still goes
                        // ahead with the latest period's file chosen above.
                        if (Data_Inicial_selecao == criterio.datainicial)
                            if (Data_Final_selecao == criterio.datafinal)
                            {
                                caminhodearquivos = criterio.caminho;
                                break;
                            }
                    }

                }
            }
            else
            {
                // With exactly one file, its dates and path are used directly. With none,
                // caminhodearquivos stays empty and Leitura_dos_arquivos receives an empty string.
                foreach (LorveRen.W_classes.Acesso_dados.lista_de_arquivos_sped criterio in acesso_dados.lista_lista_de_arquivos_sped)
                {
                    Dge.DataInicial2 = criterio.datainicial;
                    Dge.DataFinal2 = criterio.datafinal;
                    caminhodearquivos = criterio.caminho;
                }
            }


            // A Yes answer sets criarComplemento, which is passed to Leitura_dos_arquivos for this
            // single run.
            if (MessageBox.Show(
                       "Deseja criar um documento complementar do mês ser analisado",
                       coi.cpt.ao(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                criarComplemento = true;
            }

            // The information window stays open only while processing runs and is closed after the
            // log is shown.
            FrmInformacoes informacoes = new FrmInformacoes();
            informacoes.MdiParent = this.MdiParent;
            informacoes.Show();

            FrmTempo_de_processamento fT = new FrmTempo_de_processamento();
            fT.MdiParent = this.MdiParent;
            // The timer starts before Leitura_dos_arquivos and stops after the log window is
            // built, so the time shown covers the processing call.
            fT.ProcessamentoIniciar();

            //Inicio do programa

            Leitura_dos_arquivos(caminhodearquivos, criarComplemento);





            FrmLog_de_erros log = new FrmLog_de_erros();
            log.MdiParent = this.MdiParent;
            log.Text = coi.cpt.FW();

            // The log window shows whatever Lista_de_log_de_compesacao holds once processing
            // returns.
            log.txt_log.Text = Lista_de_log_de_compesacao;

            log.Show();

            fT.ProcessamentoParar();
            fT.Show();
            informacoes.Close();
        }

        /// <summary>
        /// OPÇÃO DE REGIME MENSAL OU ANUAL
        /// </summary>
        public void botaoImportar_anual()
        {
            // The yearly path never asks about a complementary document, so criarComplemento stays
            // false for every month. When listar_arquivos_sped finds one file or none, the Count
            // test below fails and nothing is processed or shown.
            Lista_de_log_de_compesacao = string.Empty;

            bool criarComplemento = false;
            acesso_dados.lista_lista_de_arquivos_sped.Clear();

            lista_registro_0220.Clear();

            Data_Inicial_selecao = new DateTime(2000, 1, 1);
            Data_Final_selecao = new DateTime(2000, 1, 1);
            FrmData Dge = new FrmData();
            Dge.MdiParent = null;

            listar_arquivos_sped();

            if (acesso_dados.lista_lista_de_arquivos_sped.Count > 1)
            {
                // Only seeds the dialog with the latest period's dates. No path is kept here
                // because each month looks up its own file later.
                foreach (LorveRen.W_classes.Acesso_dados.lista_de_arquivos_sped criterio in acesso_dados.lista_lista_de_arquivos_sped.ToList().OrderByDescending(cdc => cdc.datainicial))
                {
                    Dge.DataInicial2 = criterio.datainicial;
                    Dge.DataFinal2 = criterio.datafinal;

                    break;
                }

                if (Dge.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Data_Inicial_selecao = Dge.DataInicial2;
                    Data_Final_selecao = Dge.DataFinal2;

                    // Only the year of the chosen dates matters here, not the days. A range that
                    // crosses into another year shows a warning and processes nothing.
                    if (Data_Inicial_selecao.Year == Data_Final_selecao.Year)
                    {

                        int ano = Data_Inicial_selecao.Year;


                        FrmInformacoes informacoes = new FrmInformacoes();
                        informacoes.MdiParent = this.MdiParent;
                        informacoes.Show();

                        FrmTempo_de_processamento fT = new FrmTempo_de_processamento();
                        fT.MdiParent = this.MdiParent;
                        fT.ProcessamentoIniciar();

                        // Builds whole calendar months from the chosen year. For example, February
                        // 2024 gives 2024-02-01 to 2024-02-29, because DaysInMonth returns 29.
                        for (int i = 1; i <= 12; i++)
                        {

                            DateTime pároDia = new DateTime(ano, i, 1);
                            DateTime pároDia2 = new DateTime(ano, i, DateTime.DaysInMonth(ano, i));

                            // The form-wide selection dates are overwritten with this month's
                            // bounds before the call, so Leitura_dos_arquivos sees the month being
                            // processed.
                            Data_Inicial_selecao = pároDia;
                            Data_Final_selecao = pároDia2;

                            // A file is used only when both its start date and its end date equal
                            // the month's bounds. Months with no such file are skipped, and so is
                            // a file covering a partial month or several months.
                            LorveRen.W_classes.Acesso_dados.lista_de_arquivos_sped criterio = acesso_dados.lista_lista_de_arquivos_sped.FirstOrDefault(cdc =>
                                    cdc.datainicial == Data_Inicial_selecao &&
                                    cdc.datafinal == Data_Final_selecao);
                            if (criterio != null)
                            {
                                string caminho = criterio.caminho;

                                Leitura_dos_arquivos(caminho, criarComplemento);

                            }




                        }





                        // One log window and one timer display follow the whole twelve-month loop,
                        // so the log holds the text from every processed month together.
                        FrmLog_de_erros log = new FrmLog_de_erros();
                        log.MdiParent = this.MdiParent;
                        log.Text = coi.cpt.FW();

                        log.txt_log.Text = Lista_de_log_de_compesacao;

                        log.Show();

                        fT.ProcessamentoParar();
                        fT.Show();
                        informacoes.Close();

                    }
                    else
                    {
                        // When the year test fails, this warning is the only result: no progress
                        // windows open and no log is shown.
                        MessageBox.Show(coi.cpt.cIA(), coi.cpt.cIa(),
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }



            }


        }

        #endregion

        private void btnIniciar_Click(object sender, EventArgs e)
        {
            
                // Reset on every click so a yearly choice from an earlier click does not carry
                // over.
                gerar_por_ano = false;

            // Yes runs the month-by-month yearly path and No runs the single-period path. The two
            // never both run on one click.
            if (MessageBox.Show(coi.cpt.cIB(),
                       coi.cpt.ao(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                gerar_por_ano = true;
                botaoImportar_anual();
            }
                else
            { 
                botaoImportar();
            }
        }
    }
}
