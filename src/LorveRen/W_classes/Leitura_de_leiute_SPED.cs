/*
 * Builds an in-memory list of layout lines. Leitura clears the list and walks every file matching
 * cpt.CF() under the folder cpt.Ck() below the executable's directory, subfolders included. It
 * passes only those whose full path contains cpt.Cry() to LerTabelasExternasSped. That method
 * decrypts each file through Seguranca_dos_arquivos and keeps every line with at least four
 * pipe-separated fields, together with the line's first field.
 */
using coi;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    public class Leitura_de_leiute_SPED
    {
        Seguranca_dos_arquivos usa_seguranca = new Seguranca_dos_arquivos();
        public List<Leiaute_SPED_FISCAL> lista_Leiaute_SPED_FISCAL = new List<Leiaute_SPED_FISCAL>();
        public void Leitura()
        {
            lista_Leiaute_SPED_FISCAL.Clear();
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string pastapaiexe = Path.Combine(baseDirectory, coi.cpt.Ck());
            // A missing folder leaves the list empty and shows no message.
            if (Directory.Exists(pastapaiexe))
            {
                DirectoryInfo diretorio_pai_exe = new DirectoryInfo(pastapaiexe);
                FileInfo[] nome_arquivos_pai_exe = diretorio_pai_exe.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                foreach (var item_pai_exe in nome_arquivos_pai_exe)
                {
                    if (item_pai_exe.FullName.Contains(coi.cpt.Cry()))
                    {
                        LerTabelasExternasSped(item_pai_exe.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Appends without clearing the list, so calling it directly, or twice for the same path,
        /// adds the same lines again; a path that does not exist is ignored.
        /// </summary>
        public void LerTabelasExternasSped(string caminho)
        {
            //lê a tabela externa
            if (File.Exists(caminho))
            {
                try
                {                    
                    string destiny = usa_seguranca.DecryptFile(caminho);
                    using (StringReader reader = new StringReader(destiny))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            try
                            {
                                string[] campos = line.Split(new char[] { '|' });
                                // For example "C100|a|b|c" splits into four fields and is kept
                                // with registro "C100"; a line with fewer than three pipes is
                                // dropped silently.
                                if (campos.Length >= 4)
                                {
                                    Leiaute_SPED_FISCAL dVO = new Leiaute_SPED_FISCAL();
                                    dVO.registro = campos[0];
                                    // The whole line is stored, not only the first field, so every
                                    // field stays available to whoever reads the list.
                                    dVO.linha = line;
                                    lista_Leiaute_SPED_FISCAL.Add(dVO);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one line is reported, and reading continues with
                                // the next line.
                                MessageBox.Show(cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A decryption or reader failure, such as a null result from DecryptFile
                    // reaching the StringReader, ends this file; lines already added stay in the
                    // list.
                    MessageBox.Show(cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        public class Leiaute_SPED_FISCAL
        {
            public string registro { get; set; }
            public string linha { get; set; }
        }
    }
}
