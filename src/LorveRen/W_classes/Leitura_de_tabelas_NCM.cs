/*
 * Loads NCM rows from an Excel workbook. Leitura_TabelasExternas_NCM clears the list and searches
 * the folder cpt.Ck() below the executable's directory, subfolders included, for files matching
 * cpt.CF() whose name equals cpt.CN(). Each such file goes to LerTabelasExternasNCM, which opens
 * it with EPPlus and turns every row of the indexed worksheet, from row 1 to the last used row,
 * into a leitura_tabelas_externas entry with seven text columns. If several subfolders hold a file
 * with that name, rows from all of them end up in the same list.
 */
using coi;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    public class Leitura_de_tabelas_NCM
    {
        Seguranca_dos_arquivos usa_seguranca = new Seguranca_dos_arquivos();
        public List<leitura_tabelas_externas> lista_leitura_tabelas_externas_NCM = new List<leitura_tabelas_externas>();
        public void Leitura_TabelasExternas_NCM()
        {
            lista_leitura_tabelas_externas_NCM.Clear();
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string pastapaiexe = Path.Combine(baseDirectory, coi.cpt.Ck());
            if (Directory.Exists(pastapaiexe))
            {
                DirectoryInfo diretorio_pai_exe = new DirectoryInfo(pastapaiexe);
                FileInfo[] nome_arquivos_pai_exe = diretorio_pai_exe.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                foreach (var item_pai_exe in nome_arquivos_pai_exe)
                {
                    // This compares only the file name, exactly and case-sensitively, whereas the
                    // SPED layout reader tests whether the full path contains a text.
                    if (item_pai_exe.Name == coi.cpt.CN())
                    {
                        LerTabelasExternasNCM(item_pai_exe.FullName);
                    }
                }
            }
        }

        public void LerTabelasExternasNCM(string caminho)
        {
            //lê a tabela externa
            if (File.Exists(caminho))
            {                
                string nome_tabela = Path.GetFileName(caminho);                
                try
                {
                    using (var package = new ExcelPackage(new FileInfo(caminho)))
                    {
                        ExcelWorksheet planilha = package.Workbook.Worksheets[1]; // primeira aba
                        // Row 1 is read too, so a header row, if the sheet has one, becomes an
                        // entry like any other. On a sheet with no cells Dimension is null, and
                        // the resulting exception is reported by the outer catch.
                        for (int linha = 1; linha <= planilha.Dimension.End.Row; linha++)
                        {
                            // A failure on a single row is swallowed with no message, and that row
                            // is skipped.
                            try
                            {
                                leitura_tabelas_externas dVO = new leitura_tabelas_externas();
                                // Text gives each cell's displayed, formatted text, so numbers and
                                // dates arrive as they appear in the sheet, and empty cells give
                                // empty strings.
                                dVO.codigo = planilha.Cells[linha, 1].Text;
                                dVO.descricao = planilha.Cells[linha, 2].Text;
                                dVO.DT_INI = planilha.Cells[linha, 3].Text;
                                dVO.DT_FIM = planilha.Cells[linha, 4].Text;
                                dVO.ato_legal = planilha.Cells[linha, 5].Text;
                                dVO.numero = planilha.Cells[linha, 6].Text;
                                dVO.ano = planilha.Cells[linha, 7].Text;
                                lista_leitura_tabelas_externas_NCM.Add(dVO);
                            }
                            catch (Exception)
                            {                                
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors opening the workbook or reading its dimensions are shown; rows added
                    // before the failure stay in the list.
                    MessageBox.Show(cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        public class leitura_tabelas_externas
        {
            public string codigo { get; set; }
            public string descricao { get; set; }
            public string DT_INI { get; set; }
            public string DT_FIM { get; set; }
            public string ato_legal { get; set; }
            public string numero { get; set; }
            public string ano { get; set; }
        }
    }
}
