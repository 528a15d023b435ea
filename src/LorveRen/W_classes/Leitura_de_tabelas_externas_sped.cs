/*
 * Collects rows from encrypted, pipe-delimited tables. Leitura_TabelasExternasSped clears the list
 * and hands every file matching cpt.CF() in the folder cpt.Ck() below the executable's directory,
 * subfolders included, to LerTabelasExternasSped, with no filter on the name. Each file is
 * decrypted through Seguranca_dos_arquivos. Every line with at least four fields becomes one entry
 * tagged with the file's name, so rows from all tables share one list and are told apart by
 * Nome_tabela.
 */
using coi;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    public class Leitura_de_tabelas_externas_sped
    {
        Seguranca_dos_arquivos usa_seguranca = new Seguranca_dos_arquivos();
        public List<leitura_tabelas_externas> lista_leitura_tabelas_externas = new List<leitura_tabelas_externas>();
        public void Leitura_TabelasExternasSped()
        {
            lista_leitura_tabelas_externas.Clear();
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string pastapaiexe = Path.Combine(baseDirectory, coi.cpt.Ck());
            if (Directory.Exists(pastapaiexe))
            {
                DirectoryInfo diretorio_pai_exe = new DirectoryInfo(pastapaiexe);
                FileInfo[] nome_arquivos_pai_exe = diretorio_pai_exe.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                // Files are processed in the order GetFiles returns them, and their rows are
                // appended in that same order.
                foreach (var item_pai_exe in nome_arquivos_pai_exe)
                {
                    LerTabelasExternasSped(item_pai_exe.FullName);
                }
            }
        }

        public void LerTabelasExternasSped(string caminho)
        {
            //lê a tabela externa
            if (File.Exists(caminho))
            {                
                // DecryptFile gives null for a file that does not decrypt; the reader below then
                // throws inside the try, so only that file is skipped.
                string destiny = usa_seguranca.DecryptFile(caminho);
                string nome_tabela = Path.GetFileName(caminho);
                // Failures of the reader itself are swallowed with no message, unlike failures on
                // a single line, which are shown.
                try
                {
                    using (StringReader reader = new StringReader(destiny))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            try
                            {
                                string[] campos = line.Split(new char[] { '|' });
                                // Only the first four fields are used: for "A1|Desc|d1|d2|x" the
                                // fifth is ignored, while "A1|Desc|d1", with three fields, is
                                // dropped.
                                if (campos.Length >= 4)
                                {
                                    leitura_tabelas_externas dVO = new leitura_tabelas_externas();
                                    dVO.COD_AJUR = campos[0];
                                    dVO.DESC_AJUR = campos[1];
                                    dVO.DT_INI = campos[2];
                                    dVO.DT_FIM = campos[3];
                                    // Set on every row so that entries from different files in the
                                    // shared list can be filtered by table.
                                    dVO.Nome_tabela = nome_tabela;
                                    lista_leitura_tabelas_externas.Add(dVO);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one line is shown, and reading goes on with the
                                // next line.
                                MessageBox.Show(cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        public class leitura_tabelas_externas
        {
            public string COD_AJUR { get; set; }
            public string DESC_AJUR { get; set; }
            public string DT_INI { get; set; }
            public string DT_FIM { get; set; }
            public string Nome_tabela { get; set; }
        }
    }
}
