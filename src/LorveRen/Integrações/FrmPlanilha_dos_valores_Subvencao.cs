/*
 * Reads pipe-delimited tax files, either one chosen file or every matching file under a chosen
 * folder. It turns their records into per-company, per-period totals, writes them to a two-sheet
 * Excel workbook with EPPlus and opens it. btnAbrir_Click picks the source, Leitura_dos_arquivos
 * filters files by their content type, Relatorio_SUBVENCAO accumulates rows into
 * lista_relatorio_relatorio_Subvencao, and Relatorio derives the amounts and saves the sheets. In
 * folder mode, Carregar_speds_lidos first indexes every file's header so that only the most
 * recently written file for each CNPJ and month is counted. Relatorio changes the items while
 * filling the first sheet, and the second sheet reads those changed values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;

namespace LorveRen.Integrações
{
	public partial class FrmPlanilha_dos_valores_Subvencao : Form
	{
		/// <summary>
		/// One indexed file header, built by Carregar_speds_lidos and searched by
		/// Relatorio_SUBVENCAO to keep only the newest file per CNPJ and month.
		/// </summary>
		public class Spedlidos
		{
			public string cnpj { get; set; }

			/// <summary>
			/// Holds the parsed end date of the file's period; only its month and year are
			/// compared.
			/// </summary>
			public DateTime competencia { get; set; }

			/// <summary>
			/// File write time after a round trip through the GetString127 format, so it can match
			/// the same round trip done in Relatorio_SUBVENCAO.
			/// </summary>
			public DateTime datamodidicacao { get; set; }
		}

		/// <summary>
		/// One output row, keyed by cnpj together with periodo. Relatorio_SUBVENCAO fills the raw
		/// amounts, and Relatorio computes credito_presumido, pis_cofins, irpj, irpj_adicional,
		/// csll and valor_recolher.
		/// </summary>
		public class relatorio_Subvencao
		{
			/// <summary>
			/// Stays 0 when the CNPJ is not found in acessoDados.listaEmpresas; rows are sorted on
			/// this value before being written.
			/// </summary>
			public double codigoCliente { get; set; }

			public string cnpj { get; set; }

			public string nome { get; set; }

			public string periodo { get; set; }

			/// <summary>
			/// Relatorio adds outros_credito into this value before writing it, and the second
			/// sheet then reuses that sum.
			/// </summary>
			public double estorno_debito { get; set; }

			public double outros_credito { get; set; }

			public double estorno_credito { get; set; }

			public double credito_presumido { get; set; }

			public double estalizacao_fiscal { get; set; }

			/// <summary>
			/// A value read from the file is kept as is; while it stays 0, Relatorio derives it as
			/// credito_presumido minus estalizacao_fiscal.
			/// </summary>
			public double subvencao { get; set; }

			public double pis_cofins { get; set; }

			public double irpj { get; set; }

			public double irpj_adicional { get; set; }

			public double csll { get; set; }

			public double valor_recolher { get; set; }
		}

		/// <summary>
		/// Holds the company list loaded on form load, which Relatorio_SUBVENCAO uses to map a CNPJ
		/// to codigoCliente.
		/// </summary>
		private LorveRen.W_classes.Acesso_dados acessoDados = new LorveRen.W_classes.Acesso_dados();

		/// <summary>
		/// Output folder prefix for the workbook path; Load overwrites it with the resolved data
		/// path.
		/// </summary>
		public string caminho_sped_fiscal_atual = Resources.StringTable.GetString16();

		public string local = Resources.StringTable.GetString16();

		/// <summary>
		/// Header index from Carregar_speds_lidos. When it is empty, the newest-file check in
		/// Relatorio_SUBVENCAO is skipped entirely.
		/// </summary>
		private List<Spedlidos> spedsLidos = new List<Spedlidos>();

		public List<relatorio_Subvencao> lista_relatorio_relatorio_Subvencao = new List<relatorio_Subvencao>();

		/// <summary>
		/// Title and column width pairs for the first sheet. The widths go through Convert.ToInt32,
		/// and the 14 rows must line up with the 14 cells Relatorio writes per item.
		/// </summary>
		private string[,] colunasSubvencao = new string[14, 2]
		{
			{ Resources.StringTable.CachedString580(), Resources.StringTable.StringAt13119() },
			{ Resources.StringTable.GetString38(), Resources.StringTable.StringAt13123() },
			{ Resources.StringTable.GetString14430(), Resources.StringTable.LookupString15334() },
			{ Resources.StringTable.LookupString15335(), Resources.StringTable.CachedString619() },
			{ Resources.StringTable.LookupString15336(), Resources.StringTable.StringAt13125() },
			{ Resources.StringTable.LookupString15337(), Resources.StringTable.StringAt13125() },
			{ Resources.StringTable.LookupString15338(), Resources.StringTable.CachedString617() },
			{ Resources.StringTable.LookupString15339(), Resources.StringTable.StringAt13129() },
			{ Resources.StringTable.LookupString15340(), Resources.StringTable.StringAt13125() },
			{ Resources.StringTable.LookupString15341(), Resources.StringTable.StringAt13125() },
			{ Resources.StringTable.LookupString15342(), Resources.StringTable.CachedString635() },
			{ Resources.StringTable.LookupString15343(), Resources.StringTable.StringAt13128() },
			{ Resources.StringTable.LookupString15344(), Resources.StringTable.StringAt1297() },
			{ Resources.StringTable.LookupString15345(), Resources.StringTable.StringAt13128() }
		};

		/// <summary>
		/// Title and width pairs for the second sheet; its 10 rows match the 10 cells written per
		/// item there.
		/// </summary>
		private string[,] colunasSegundaPlanilha = new string[10, 2]
		{
			{ Resources.StringTable.CachedString580(), Resources.StringTable.StringAt13119() },
			{ Resources.StringTable.GetString38(), Resources.StringTable.StringAt13123() },
			{ Resources.StringTable.GetString14430(), Resources.StringTable.LookupString15334() },
			{ Resources.StringTable.LookupString15335(), Resources.StringTable.CachedString619() },
			{ Resources.StringTable.LookupString15336(), Resources.StringTable.StringAt13125() },
			{ Resources.StringTable.LookupString15337(), Resources.StringTable.StringAt13125() },
			{ Resources.StringTable.LookupString15340(), Resources.StringTable.StringAt13125() },
			{ Resources.StringTable.LookupString15341(), Resources.StringTable.StringAt13125() },
			{ Resources.StringTable.LookupString15346(), Resources.StringTable.CachedString621() },
			{ Resources.StringTable.LookupString15345(), Resources.StringTable.StringAt13128() }
		};

		public FrmPlanilha_dos_valores_Subvencao()
		{
			InitializeComponent();
		}

		private void FrmPlanilha_dos_valores_Subvencao_Load(object sender, EventArgs e)
		{
			// Resolves the folder that Relatorio uses as the start of the workbook path.
			App.Resources.WorkspaceInitializer inicializador = new App.Resources.WorkspaceInitializer();
			local = inicializador.ResolveDataPath();
			// Runs on load, before any file can be chosen; Relatorio_SUBVENCAO later matches CNPJs
			// against acessoDados.listaEmpresas.
			acessoDados.SelecionarTodasEmpresas();
		}

		private void btnAbrir_Click(object sender, EventArgs e)
		{
			// Clears results so each click builds a fresh report instead of appending to the last
			// one.
			lista_relatorio_relatorio_Subvencao.Clear();
			// Yes reads a single file; No switches to reading a folder.
			if (MessageBox.Show(Resources.StringTable.CachedString640(), Resources.StringTable.GetString75(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// With Multiselect off, FileNames holds at most one entry, so the loop below sets
				// the path once.
				openFileDialog1.Multiselect = false;
				openFileDialog1.Title = Resources.StringTable.GetString13593();
				openFileDialog1.CheckFileExists = true;
				openFileDialog1.CheckPathExists = true;
				openFileDialog1.Filter = Resources.StringTable.GetString13594();
				openFileDialog1.FilterIndex = 1;
				openFileDialog1.RestoreDirectory = true;
				openFileDialog1.ReadOnlyChecked = true;
				openFileDialog1.ShowReadOnly = true;
				DialogResult dialogResult = openFileDialog1.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					string[] fileNames = openFileDialog1.FileNames;
					foreach (string arquivo in fileNames)
					{
						txtCaminho.Text = arquivo;
						caminho_sped_fiscal_atual = txtCaminho.Text;
					}
					Leitura_dos_arquivos();
				}
			}
			else
			{
				txtCaminho.Text = Resources.StringTable.GetString16();
				DialogResult resultadoPasta = folderBrowserDialog1.ShowDialog();
				if (resultadoPasta == DialogResult.OK)
				{
					// Appends the chosen folder to the text box, which was reset just above.
					txtCaminho.Text += folderBrowserDialog1.SelectedPath;
				}
				Leitura_dos_arquivos();
			}
			lblCaminho.Focus();
		}

		public void Leitura_dos_arquivos()
		{
			// Shown during the whole read and closed after the workbook is written; it shares this
			// form's MDI parent.
			FrmInformacoes frmInformacoes = new FrmInformacoes();
			frmInformacoes.MdiParent = MdiParent;
			frmInformacoes.Show();
			string caminho = txtCaminho.Text;
			// A folder path walks every file below it, while a file path reads only that file.
			if (Directory.Exists(caminho))
			{
				// The header index must be built before any file is processed. It is rebuilt for
				// folder reads and emptied for single-file reads.
				Carregar_speds_lidos();
				DirectoryInfo directoryInfo = new DirectoryInfo(caminho);
				FileInfo[] arquivos = directoryInfo.GetFiles(Resources.StringTable.GetString298(), SearchOption.AllDirectories);
				foreach (FileInfo arquivo in arquivos)
				{
					// A file is read only when it has the expected extension and its first lines
					// identify the accepted type.
					if (arquivo.Extension == Resources.StringTable.GetString312() && Identificar_tipo_arquivo(arquivo.FullName) == Resources.StringTable.CachedString530())
					{
						Relatorio_SUBVENCAO(arquivo.FullName);
					}
				}
			}
			else if (File.Exists(caminho) && Identificar_tipo_arquivo(caminho) == Resources.StringTable.CachedString530())
			{
				// Emptying the index turns off the newest-file filter, so a single chosen file is
				// always read.
				spedsLidos.Clear();
				Relatorio_SUBVENCAO(caminho);
			}
			// Runs even when no file matched, which produces a workbook holding only headers.
			Relatorio();
			frmInformacoes.Close();
		}

		/// <summary>
		/// Classifies a file by the prefixes of its first lines and returns GetString16 when none
		/// match or the file is absent.
		/// </summary>
		private string Identificar_tipo_arquivo(string caminho)
		{
			string tipo = Resources.StringTable.GetString16();
			int linhasLidas = 0;
			if (File.Exists(caminho))
			{
				using (StreamReader streamReader = new StreamReader(caminho))
				{
					string linha;
					while ((linha = streamReader.ReadLine()) != null)
					{
						linhasLidas++;
						// The 2-character check applies only to lines longer than 123 characters;
						// the 6-character checks need more than 6.
						if (linha.Length > 123 && linha.Substring(0, 2) == Resources.StringTable.StringAt1304())
						{
							tipo = Resources.StringTable.GetString13499();
						}
						if (linha.Length > 6 && linha.Substring(0, 6) == Resources.StringTable.GetString13502())
						{
							tipo = Resources.StringTable.CachedString530();
						}
						// This third type can replace only the type set just above, so its marker
						// has to appear after that line.
						if (tipo == Resources.StringTable.CachedString530() && linha.Length > 6 && linha.Substring(0, 6) == Resources.StringTable.GetString13503())
						{
							tipo = Resources.StringTable.GetString13504();
						}
						// The counter is already 6 on the sixth line when this check runs, so at
						// most six lines are read.
						if (linhasLidas > 5)
						{
							break;
						}
					}
				}
			}
			return tipo;
		}

		/// <summary>
		/// Rebuilds spedsLidos from the header of each file under the folder in txtCaminho, and
		/// opens its own information window while doing so.
		/// </summary>
		private void Carregar_speds_lidos()
		{
			Application.DoEvents();
			try
			{
				spedsLidos.Clear();
				FrmInformacoes frmInformacoes = new FrmInformacoes();
				frmInformacoes.MdiParent = MdiParent;
				frmInformacoes.Show();
				string caminho = txtCaminho.Text;
				string linha = Resources.StringTable.GetString16();
				DirectoryInfo directoryInfo = new DirectoryInfo(caminho);
				FileInfo[] arquivos = directoryInfo.GetFiles(Resources.StringTable.GetString298(), SearchOption.AllDirectories);
				foreach (FileInfo arquivo in arquivos)
				{
					string extensao = Path.GetExtension(arquivo.FullName);
					// The write time is formatted here and parsed back below, which drops any
					// precision the format does not keep.
					string dataModificacao = arquivo.LastWriteTime.ToString(Resources.StringTable.GetString127());
					// Files with this extension are skipped; every other file under the folder is
					// opened.
					if (!(extensao != Resources.StringTable.CachedString641()))
					{
						continue;
					}
					try
					{
						using (StreamReader streamReader = new StreamReader(arquivo.FullName))
						{
							while ((linha = streamReader.ReadLine()) != null)
							{
								string[] campos = linha.Split('|');
								// Fields 4 to 7 are read from the header: the two dates, the
								// company name and the CNPJ.
								if (campos.Length >= 4)
								{
									string registro = campos[1];
									if (registro == Resources.StringTable.CachedString460())
									{
										DateTime dataInicial = DateTime.ParseExact(campos[4], Resources.StringTable.CachedString642(), null);
										DateTime dataFinal = DateTime.ParseExact(campos[5], Resources.StringTable.CachedString642(), null);
										string nomeEmpresa = campos[6];
										string cnpj = campos[7];
										frmInformacoes.Text = Resources.StringTable.CachedString643() + nomeEmpresa;
										Spedlidos item = new Spedlidos
										{
											cnpj = cnpj,
											competencia = dataFinal,
											datamodidicacao = Convert.ToDateTime(dataModificacao)
										};
										spedsLidos.Add(item);
										break;
									}
								}
								Application.DoEvents();
								// Only the first line of each file is examined; the loop ends
								// after it whether or not it was a header.
								break;
							}
						}
					}
					catch (Exception ex)
					{
						string mensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
						MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				frmInformacoes.Close();
			}
			catch (Exception ex2)
			{
				string mensagem2 = Resources.StringTable.GetString87() + ex2.Message + Resources.StringTable.GetString88() + ex2.StackTrace;
				MessageBox.Show(mensagem2, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Streams one file line by line and adds or updates rows in
		/// lista_relatorio_relatorio_Subvencao. Period, CNPJ and client code come from the header
		/// record, and later records look up the row by the cnpj and periodo set there.
		/// </summary>
		public void Relatorio_SUBVENCAO(string caminho)
		{
			string datainical = Resources.StringTable.GetString16();
			string datafinal = Resources.StringTable.GetString16();
			string cnpj = Resources.StringTable.GetString16();
			string nomeempresa_saida = Resources.StringTable.GetString16();
			// Reset on each call, so a CNPJ that is not in the company list gives 0 instead of the
			// previous file's code.
			double codigoCliente = 0.0;
			if (!File.Exists(caminho))
			{
				return;
			}
			using (StreamReader streamReader = new StreamReader(caminho))
			{
				string linha;
				while ((linha = streamReader.ReadLine()) != null)
				{
					try
					{
						string[] campos = linha.Split('|');
						// Lines with fewer than 4 fields, or with a record code shorter than 4
						// characters, are skipped.
						if (campos.Length < 4)
						{
							continue;
						}
						string registro = campos[1];
						if (registro.Length < 4)
						{
							continue;
						}
						if (registro == Resources.StringTable.CachedString460())
						{
							// Month and year are taken by position from the end-date field:
							// characters 2–3 and 4–7.
							string mesCompetencia = campos[5].Substring(2, 2);
							string anoCompetencia = campos[5].Substring(4, 4);
							string cnpjArquivo = campos[7];
							datainical = campos[4];
							DateTime dataInicial = DateTime.ParseExact(datainical, Resources.StringTable.CachedString642(), null);
							datainical = dataInicial.ToString(Resources.StringTable.GetString68());
							datafinal = campos[5];
							DateTime dataFinal = DateTime.ParseExact(datafinal, Resources.StringTable.CachedString642(), null);
							datafinal = dataFinal.ToString(Resources.StringTable.GetString68());
							// An end date before the cutoff in the code stops reading this file,
							// so it adds no rows.
							if (dataFinal < new DateTime(2024, 1, 1))
							{
								break;
							}
							nomeempresa_saida = campos[6].ToUpper();
							decimal cnpjNumerico = Convert.ToDecimal(campos[7]);
							if (campos[7] != Resources.StringTable.GetString16())
							{
								// The numeric CNPJ is formatted with LookupString15322; this
								// formatted value, not the raw field, is the key that rows are
								// matched on.
								cnpj = cnpjNumerico.ToString(Resources.StringTable.LookupString15322());
							}
							foreach (LorveRen.W_classes.minhareceita.Empresa empresa in acessoDados.listaEmpresas)
							{
								// Compares the raw header field, not the formatted cnpj, with
								// empresa.Cnpj.
								if (campos[7] == empresa.Cnpj)
								{
									codigoCliente = empresa.id_sistema_interno;
									break;
								}
							}
							// In folder mode the file is abandoned unless it is the newest indexed
							// file for the same CNPJ, month and year. Both write times go through
							// the same format, so the same file compares equal.
							if (spedsLidos.Count > 0)
							{
								Spedlidos spedlidos = spedsLidos.Where((Spedlidos c) => c.cnpj == cnpjArquivo && c.competencia.Month == Convert.ToInt32(mesCompetencia) && c.competencia.Year == Convert.ToInt32(anoCompetencia)).OrderByDescending((Spedlidos c) => c.datamodidicacao).FirstOrDefault();
								if (spedlidos == null)
								{
									break;
								}
								string dataArquivo = File.GetLastWriteTime(caminho).ToString(Resources.StringTable.GetString127());
								if (!(spedlidos.datamodidicacao == Convert.ToDateTime(dataArquivo)))
								{
									break;
								}
							}
						}
						// This record opens a row for the current period with its amounts at 0. A
						// second such record adds a duplicate row, and lookups only ever update
						// the first one.
						if (registro == Resources.StringTable.GetString13399())
						{
							relatorio_Subvencao item = new relatorio_Subvencao
							{
								codigoCliente = codigoCliente,
								cnpj = cnpj,
								nome = nomeempresa_saida,
								periodo = datainical + Resources.StringTable.LookupString15328() + datafinal,
								estorno_debito = 0.0,
								estorno_credito = 0.0,
								credito_presumido = 0.0,
								estalizacao_fiscal = 0.0,
								subvencao = 0.0
							};
							lista_relatorio_relatorio_Subvencao.Add(item);
						}
						if (registro == Resources.StringTable.GetString13400())
						{
							// The key is rebuilt the same way as periodo above: start date,
							// LookupString15328, end date.
							relatorio_Subvencao relatorioAjuste = lista_relatorio_relatorio_Subvencao.FirstOrDefault((relatorio_Subvencao c) => c.cnpj == cnpj && c.periodo == datainical + Resources.StringTable.LookupString15328() + datafinal);
							if (relatorioAjuste != null)
							{
								if (campos[2] == Resources.StringTable.LookupString15347())
								{
									relatorioAjuste.outros_credito += Convert.ToDouble(campos[4]);
								}
								if (campos[2] == Resources.StringTable.LookupString15348() || campos[2] == Resources.StringTable.LookupString15349())
								{
									relatorioAjuste.estorno_credito += Convert.ToDouble(campos[4]);
								}
								if (campos[2] == Resources.StringTable.LookupString15350())
								{
									// subvencao is assigned rather than added, so the last
									// matching record in the file wins.
									relatorioAjuste.subvencao = Convert.ToDouble(campos[4]);
								}
								if (campos[3].Contains(Resources.StringTable.LookupString15351()) || campos[3].ToUpper().Contains(Resources.StringTable.LookupString15351()))
								{
									relatorioAjuste.subvencao = Convert.ToDouble(campos[4]);
								}
							}
						}
						if (registro == Resources.StringTable.CachedString816())
						{
							relatorio_Subvencao relatorioIncentivo = lista_relatorio_relatorio_Subvencao.FirstOrDefault((relatorio_Subvencao c) => c.cnpj == cnpj && c.periodo == datainical + Resources.StringTable.LookupString15328() + datafinal);
							if (relatorioIncentivo != null && campos[5] == Resources.StringTable.GetString13407())
							{
								// Added only when field 5 equals GetString13407; repeated records
								// accumulate.
								relatorioIncentivo.estalizacao_fiscal += Convert.ToDouble(campos[3]);
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Turns a 0-based index into a spreadsheet column name in bijective base 26. For 27:
		/// 27%26=1 gives 'B', then 27/26-1=0 gives 'A', so the result is "AB"; 0 gives "A" and 25
		/// gives "Z".
		/// </summary>
		private string Letra_coluna(int indice)
		{
			string coluna = Resources.StringTable.GetString16();
			while (indice >= 0)
			{
				coluna = (char)(indice % 26 + 65) + coluna;
				indice = indice / 26 - 1;
			}
			return coluna;
		}

		public void Relatorio()
		{
			// The timestamp keeps each run's file name distinct within the precision of the
			// GetString96 format.
			string caminhoPlanilha = local + Resources.StringTable.LookupString15352() + DateTime.Now.ToString(Resources.StringTable.GetString96()) + Resources.StringTable.GetString97();
			if (!(caminhoPlanilha != Resources.StringTable.GetString16()))
			{
				return;
			}
			try
			{
				// Strips every occurrence of GetString97 and GetString99 from the path, then
				// appends GetString97 once at the end.
				string caminhoArquivo = caminhoPlanilha.Replace(Resources.StringTable.GetString97(), Resources.StringTable.GetString16()).Replace(Resources.StringTable.GetString99(), Resources.StringTable.GetString16()) + Resources.StringTable.GetString97();
				using (ExcelPackage excelPackage = new ExcelPackage())
				{
					ExcelWorksheet planilhaSubvencao = excelPackage.Workbook.Worksheets.Add(Resources.StringTable.LookupString15353());
					planilhaSubvencao.Cells[Resources.StringTable.CachedString653()].Value = Resources.StringTable.LookupString15330();
					planilhaSubvencao.Cells[Resources.StringTable.CachedString653()].Style.Font.Bold = true;
					planilhaSubvencao.Cells[Resources.StringTable.CachedString1111()].Value = Resources.StringTable.CachedString1112();
					planilhaSubvencao.Cells[Resources.StringTable.CachedString1111()].Style.Font.Bold = true;
					// Freezes the rows above row 4, where the data begins.
					planilhaSubvencao.View.FreezePanes(4, 1);
					planilhaSubvencao.Cells[Resources.StringTable.GetString13770()].AutoFilter = true;
					int colunaCabecalho = 0;
					for (int i = 0; i < colunasSubvencao.GetLength(0); i++)
					{
						string titulo = colunasSubvencao[i, 0];
						int largura = Convert.ToInt32(colunasSubvencao[i, 1]);
						string letra = Letra_coluna(colunaCabecalho);
						planilhaSubvencao.Cells[letra + Resources.StringTable.CachedString672()].Value = titulo;
						planilhaSubvencao.Cells[letra + Resources.StringTable.CachedString672()].Style.Font.Bold = true;
						planilhaSubvencao.Column(colunaCabecalho + 1).Width = largura;
						colunaCabecalho++;
					}
					int linha = 4;
					List<string> letras = new List<string>();
					// Precomputes 500 column names, although each item uses only the first 14.
					for (int i = 0; i < 500; i++)
					{
						letras.Add(Letra_coluna(i));
					}
					// Sorting replaces the list, so the second sheet reads the rows in the same
					// client order.
					lista_relatorio_relatorio_Subvencao = lista_relatorio_relatorio_Subvencao.OrderBy((relatorio_Subvencao c) => c.codigoCliente).ToList();
					foreach (relatorio_Subvencao item in lista_relatorio_relatorio_Subvencao)
					{
						try
						{
							int indice = 0;
							// A subvencao read from the file overrides the derived path: the other
							// adjustments are zeroed, so estorno_debito, credito_presumido and the
							// second sheet's base all become 0.
							if (item.subvencao > 0.0)
							{
								item.estorno_debito = 0.0;
								item.outros_credito = 0.0;
								item.estorno_credito = 0.0;
								item.estalizacao_fiscal = 0.0;
							}
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.codigoCliente;
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.cnpj;
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.nome;
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.periodo;
							// This mutation persists: the second sheet reads estorno_debito with
							// outros_credito already added.
							item.estorno_debito += item.outros_credito;
							planilhaSubvencao.Cells[letras[indice] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.estorno_debito;
							planilhaSubvencao.Cells[letras[indice] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.estorno_credito;
							item.credito_presumido = item.estorno_debito - item.estorno_credito;
							planilhaSubvencao.Cells[letras[indice] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.credito_presumido;
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.estalizacao_fiscal;
							if (item.subvencao == 0.0)
							{
								// Example: estorno_debito 5000 and estorno_credito 1000 give
								// credito_presumido 4000; with estalizacao_fiscal 500, subvencao
								// becomes 3500.
								item.subvencao = item.credito_presumido - item.estalizacao_fiscal;
							}
							planilhaSubvencao.Cells[letras[indice] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.subvencao;
							item.pis_cofins = item.subvencao * 9.25 / 100.0;
							planilhaSubvencao.Cells[letras[indice] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.pis_cofins;
							item.irpj = item.subvencao * 15.0 / 100.0;
							planilhaSubvencao.Cells[letras[indice] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.irpj;
							// Only the part above 20000 is taken at 10%. For subvencao 30000:
							// pis_cofins 2775, irpj 4500, irpj_adicional 1000, csll 2700,
							// valor_recolher 10975.
							if (item.subvencao > 20000.0)
							{
								item.irpj_adicional = (item.subvencao - 20000.0) * 10.0 / 100.0;
							}
							planilhaSubvencao.Cells[letras[indice] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.irpj_adicional;
							item.csll = item.subvencao * 9.0 / 100.0;
							planilhaSubvencao.Cells[letras[indice] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.csll;
							item.valor_recolher = item.pis_cofins + item.irpj + item.irpj_adicional + item.csll;
							planilhaSubvencao.Cells[letras[indice] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							planilhaSubvencao.Cells[letras[indice++] + linha].Value = item.valor_recolher;
							linha++;
						}
						catch (Exception ex)
						{
							string mensagem = Resources.StringTable.GetString87() + ex.Message + Resources.StringTable.GetString88() + ex.StackTrace;
							MessageBox.Show(mensagem, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					// The second sheet recomputes each row from the estorno_debito left by the
					// first loop, so it must run after that loop.
					ExcelWorksheet segundaPlanilha = excelPackage.Workbook.Worksheets.Add(Resources.StringTable.LookupString15354());
					segundaPlanilha.Cells[Resources.StringTable.CachedString653()].Value = Resources.StringTable.LookupString15330();
					segundaPlanilha.Cells[Resources.StringTable.CachedString653()].Style.Font.Bold = true;
					segundaPlanilha.Cells[Resources.StringTable.CachedString1111()].Value = Resources.StringTable.CachedString1112();
					segundaPlanilha.Cells[Resources.StringTable.CachedString1111()].Style.Font.Bold = true;
					segundaPlanilha.View.FreezePanes(4, 1);
					segundaPlanilha.Cells[Resources.StringTable.LookupString15355()].AutoFilter = true;
					int colunaCabecalho2 = 0;
					for (int j = 0; j < colunasSegundaPlanilha.GetLength(0); j++)
					{
						string titulo2 = colunasSegundaPlanilha[j, 0];
						int largura2 = Convert.ToInt32(colunasSegundaPlanilha[j, 1]);
						string letra2 = Letra_coluna(colunaCabecalho2);
						segundaPlanilha.Cells[letra2 + Resources.StringTable.CachedString672()].Value = titulo2;
						segundaPlanilha.Cells[letra2 + Resources.StringTable.CachedString672()].Style.Font.Bold = true;
						segundaPlanilha.Column(colunaCabecalho2 + 1).Width = largura2;
						colunaCabecalho2++;
					}
					linha = 4;
					List<string> letras2 = new List<string>();
					for (int k = 0; k < 500; k++)
					{
						letras2.Add(Letra_coluna(k));
					}
					foreach (relatorio_Subvencao item2 in lista_relatorio_relatorio_Subvencao)
					{
						try
						{
							int indice2 = 0;
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = item2.codigoCliente;
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = item2.cnpj;
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = item2.nome;
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = item2.periodo;
							segundaPlanilha.Cells[letras2[indice2] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = item2.estorno_debito;
							segundaPlanilha.Cells[letras2[indice2] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							// This column is written with a blank value.
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = Resources.StringTable.GetString16();
							// Overwrites subvencao on the shared item. Example: estorno_debito
							// 10000 gives pis_cofins 925, irpj 2400 (24%) and valor_recolher 3325.
							item2.subvencao = item2.estorno_debito;
							segundaPlanilha.Cells[letras2[indice2] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = item2.subvencao;
							item2.pis_cofins = item2.subvencao * 9.25 / 100.0;
							segundaPlanilha.Cells[letras2[indice2] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = item2.pis_cofins;
							item2.irpj = item2.subvencao * 24.0 / 100.0;
							segundaPlanilha.Cells[letras2[indice2] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = item2.irpj;
							item2.valor_recolher = item2.pis_cofins + item2.irpj;
							segundaPlanilha.Cells[letras2[indice2] + linha].Style.Numberformat.Format = Resources.StringTable.GetString13508();
							segundaPlanilha.Cells[letras2[indice2++] + linha].Value = item2.valor_recolher;
							linha++;
						}
						catch (Exception ex2)
						{
							string mensagem2 = Resources.StringTable.GetString87() + ex2.Message + Resources.StringTable.GetString88() + ex2.StackTrace;
							MessageBox.Show(mensagem2, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					planilhaSubvencao.View.ZoomScale = 70;
					segundaPlanilha.View.ZoomScale = 70;
					// Saved only after both sheets are filled; a save failure falls through to the
					// outer message box.
					excelPackage.SaveAs(new FileInfo(caminhoArquivo));
					try
					{
						// Opens the saved file with the system; a failure here is ignored because
						// the workbook is already on disk.
						Process.Start(caminhoArquivo);
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception ex3)
			{
				string mensagem3 = Resources.StringTable.GetString87() + ex3.Message + Resources.StringTable.GetString88() + ex3.StackTrace;
				MessageBox.Show(mensagem3, Resources.StringTable.GetString89(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
