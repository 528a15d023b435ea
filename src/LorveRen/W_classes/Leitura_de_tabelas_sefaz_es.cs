/*
 * Reads two tables and answers MVA lookups from one of them. Leitura_TabelasSefazES clears the
 * portaria list and passes every file matching cpt.CF() under the folder cpt.Ck() below the
 * executable's directory to LerTabelasSefazES, which chooses what to do by the exact file name.
 * The workbook named cpt.Cm() is read row by row into descricao/cest/ncm/mva entries, carrying
 * description, CEST and MVA down into rows whose description equals cpt.E(). The file named
 * cpt.CSA() is decrypted, and the last space-separated token of each line is added to
 * lista_devedor_contumaz. Verificar_Produto_se_ST searches only the portaria list and returns (0,
 * "") while that list is empty.
 */
using coi;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    public class Leitura_de_tabelas_sefaz_es
    {
        Seguranca_dos_arquivos usa_seguranca = new Seguranca_dos_arquivos();
        public List<leitura_tabelas_sefaz_es_portaria_16r> lista_leitura_tabelas_sefaz_es_portaria_16r = new List<leitura_tabelas_sefaz_es_portaria_16r>();
        public List<devedor_contumaz> lista_devedor_contumaz = new List<devedor_contumaz>();
        public void Leitura_TabelasSefazES()
        {
            lista_leitura_tabelas_sefaz_es_portaria_16r.Clear();
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string pastapaiexe = Path.Combine(baseDirectory, coi.cpt.Ck());
            if (Directory.Exists(pastapaiexe))
            {
                DirectoryInfo diretorio_pai_exe = new DirectoryInfo(pastapaiexe);
                FileInfo[] nome_arquivos_pai_exe = diretorio_pai_exe.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);
                foreach (var item_pai_exe in nome_arquivos_pai_exe)
                {
                    LerTabelasSefazES(item_pai_exe.FullName);
                }
            }
        }

        public void LerTabelasSefazES(string caminho)
        {
            //lê a tabela externa
            if (File.Exists(caminho))
            {
                string file_name = Path.GetFileName(caminho);
                if (file_name == coi.cpt.Cm())
                {
                    try
                    {
                        using (var package = new ExcelPackage(new FileInfo(caminho)))
                        {
                            ExcelWorksheet planilha = package.Workbook.Worksheets[1]; // primeira aba
                            // These three hold the values of the last row whose description
                            // differs from cpt.E(); they start as cpt.E(), so rows before any such
                            // row are filled with that value.
                            string descricao_cest = cpt.E();
                            string cest_cest = cpt.E();
                            string mva_cest = cpt.E();
                            for (int linha = 1; linha <= planilha.Dimension.End.Row; linha++)
                            {
                                leitura_tabelas_sefaz_es_portaria_16r dVO = new leitura_tabelas_sefaz_es_portaria_16r();
                                dVO.descricao = planilha.Cells[linha, 1].Text;
                                dVO.cest = planilha.Cells[linha, 2].Text;
                                dVO.ncm = planilha.Cells[linha, 3].Text;
                                dVO.mva = planilha.Cells[linha, 4].Text;
                                // Only the font colour of column 1 is checked; a row whose ARGB
                                // string starts with cpt.Crz() is left out of the list and does
                                // not update the carried values.
                                var cell = planilha.Cells[linha, 1]; // coluna 1
                                var corFonte = cell.Style.Font.Color;
                                // Rows with no explicit font colour, or with a colour that has no
                                // Rgb value, take the else branch, which applies the same
                                // carry-down as a coloured row that is kept.
                                if (corFonte != null && corFonte.Rgb != null)
                                {
                                    string rgb = corFonte.Rgb; // Ex: FF000000 (AARRGGBB) ou FF1D8C02
                                    if (!rgb.StartsWith(coi.cpt.Crz()))
                                    {
                                        // For example, if row 5 holds description D, CEST C and
                                        // MVA M, and row 6's description equals cpt.E() with NCM
                                        // N, then row 6 is stored as D, C, N, M; row 6's own CEST
                                        // and MVA cells are ignored.
                                        if (dVO.descricao == cpt.E())
                                        {
                                            dVO.descricao = descricao_cest;
                                            dVO.cest = cest_cest;
                                            dVO.ncm = planilha.Cells[linha, 3].Text;
                                            dVO.mva = mva_cest;
                                        }
                                        else
                                        {
                                            //guardo os dados para usar depois caso a descrição das linhas seguintes esteja vazia.
                                            descricao_cest = planilha.Cells[linha, 1].Text;
                                            cest_cest = planilha.Cells[linha, 2].Text;
                                            mva_cest = planilha.Cells[linha, 4].Text;
                                        }
                                        // The entry is added whether it was filled from the
                                        // carried values or starts a new group.
                                        lista_leitura_tabelas_sefaz_es_portaria_16r.Add(dVO);
                                    }
                                }
                                else
                                {
                                    //se a descrição estiver vazia, eu copio a descrição, o cest e o mva da linha de cima
                                    if (dVO.descricao == cpt.E())
                                    {
                                        dVO.descricao = descricao_cest;
                                        dVO.cest = cest_cest;
                                        dVO.ncm = planilha.Cells[linha, 3].Text;
                                        dVO.mva = mva_cest;
                                    }
                                    else
                                    {
                                        //guardo os dados para usar depois caso a descrição das linhas seguintes esteja vazia.
                                        descricao_cest = planilha.Cells[linha, 1].Text;
                                        cest_cest = planilha.Cells[linha, 2].Text;
                                        mva_cest = planilha.Cells[linha, 4].Text;
                                    }
                                    lista_leitura_tabelas_sefaz_es_portaria_16r.Add(dVO);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error anywhere in the workbook, including a null Dimension on an
                        // empty sheet, stops reading it; rows added before the error stay in the
                        // list.
                        MessageBox.Show(cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                if (file_name == coi.cpt.CSA())
                {
                    try
                    {
                        // A null result from DecryptFile makes the StringReader throw, and the
                        // outer catch reports it.
                        string destiny = usa_seguranca.DecryptFile(caminho);
                        using (StringReader reader = new StringReader(destiny))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                try
                                {
                                    // Split always returns at least one element, so every line,
                                    // blank ones included, adds an entry; for "X Y 12345678" the
                                    // stored value is "12345678".
                                    string[] campos = line.Split(new char[] { ' ' });
                                    if (campos.Length >= 1)
                                    {
                                        devedor_contumaz dVO = new devedor_contumaz();
                                        dVO.cnpj_raiz = campos[campos.Length - 1];
                                        lista_devedor_contumaz.Add(dVO);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(cpt.aK() + ex.Message + cpt.ak() + ex.StackTrace, cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }
        public class leitura_tabelas_sefaz_es_portaria_16r
        {
            public string descricao { get; set; }
            public string cest { get; set; }
            public string ncm { get; set; }
            public string mva { get; set; }
        }

        public class devedor_contumaz
        {
            public string cnpj_raiz { get; set; }
        }

        /// <summary>
        /// Looks the product up in the portaria table (this reader's list, loaded by the caller): by
        /// CEST, then NCM prefix, returning the MVA and, when an NCM prefix also matched, the
        /// portaria description. FrmAuditor_Sped_fiscal and FrmLevantamento_ICMSST_SpedContribuicao
        /// both ask it.
        /// </summary>
        public (double mva, string descricao) Verificar_Produto_se_ST(string descricao, string ncm, string cest, string aliquota)
        {
            // ver_mva and bate_cest act as flags holding either "true" or "".
            string ver_mva = "";

            string bate_cest = "";

            string descricao_portaria = "";

            string descricao_st = "";

            // Stays 0 unless a row, from the CEST match onward, supplies an MVA; a 0 result also
            // suppresses the returned description.
            double mva = 0;

            foreach (leitura_tabelas_sefaz_es_portaria_16r excel in lista_leitura_tabelas_sefaz_es_portaria_16r)
            {
                /// Aqui tem que verificar o cest para iniciar a verificação
                if (cest != "" && excel.cest != "")
                {
                    /// Verificar CEST ------------------------------------------
                    if (cest == excel.cest.Replace(".", "").Replace(",", ""))
                    {
                        // The caller's cest is used as given, while the table CEST has its dots
                        // and commas stripped, so "0300100" matches a table value of "03.001.00".
                        // The flag is never reset, so the MVA block below also runs for every
                        // later row until a break.
                        bate_cest = "true";

                        // Dots are removed from the table NCM so it can be compared with prefixes
                        // of the caller's ncm, which is used exactly as passed.
                        string ncm_banco = excel.ncm.Replace(".", "");

                        /// Diminuir o espelho do NCM para verificar se existe similaridade no CEST

                        for (int i = 8; i >= 3; i--)
                        {
                            // A three-digit table NCM is left-padded once: "401" becomes "0401",
                            // which then matches the first four digits of an ncm such as
                            // "04012010".
                            if (ncm_banco.Length == 3)
                            {
                                ncm_banco = "0" + ncm_banco;
                            }

                            // Prefixes from 8 down to 3 characters are tried. For example, ncm
                            // "84713012" against table "8471.30" (stripped to "847130") fails at
                            // lengths 8 and 7 and matches at 6. Lengths longer than the ncm are
                            // skipped.
                            if (ncm.Length >= i)
                            {
                                if (ncm.Substring(0, i) == ncm_banco)
                                {
                                    ver_mva = "true";
                                    break;
                                }
                            }
                        }

                        // Overwritten by each row whose CEST matches, so the description of the
                        // last such row reached before the loop stops is the one used.
                        descricao_portaria = excel.descricao;
                    }
                }

                if (bate_cest == "true")
                {
                    string teste_mva = excel.mva.Replace("%", "");


                    // A description containing "- " sets mva but does not stop the search, so a
                    // later row can replace the value.
                    if (excel.descricao.Contains("- "))
                    {
                        if (teste_mva != "")
                        {
                            mva = Convert.ToDouble(teste_mva);
                        }
                    }


                    // A row naming the caller's rate, for example aliquota "17" with a description
                    // containing "17%", sets mva when that row has a value and ends the search.
                    if (excel.descricao.Contains(aliquota + "%"))
                    {
                        if (teste_mva != "")
                        {
                            mva = Convert.ToDouble(teste_mva);
                        }

                        break;
                    }

                    // An MVA cell containing "NT" ends the search after the checks above have run
                    // on that row.
                    if (excel.mva.Contains("NT"))
                    {
                        break;
                    }
                }
            }


            if (cest.Contains("2817.20.00"))
            {
                // The pattern matches a number such as 500 or 1.5, followed by optional spaces and
                // then G, ML or KG in any case; the description is upper-cased before matching.
                Regex lista_regex = new Regex(@"(\d+(\.\d+)?)\s*(G|ML|KG)", RegexOptions.IgnoreCase);



                var match = lista_regex.Match(descricao.ToUpper());

                if (match.Success)
                {
                    double quantidade = double.Parse(match.Groups[1].Value);
                    string unidade = match.Groups[2].Value;

                    if (unidade == "ML" && quantidade > 1)
                    {
                        ver_mva = "";
                    }
                    else if (unidade == "KG" && quantidade > 1000)
                    {
                        ver_mva = "";
                    }
                }
            }


            // The portaria description is returned only when an NCM prefix matched and mva is
            // non-zero. The mva is returned either way, so a CEST match without an NCM match
            // yields (mva, "").
            if (ver_mva != "" && mva != 0)
            {
                descricao_st = descricao_portaria;
            }

            return (mva, descricao_st);
        }
    }
}
