/*
 * Copies selected text files into new files under the data folder, encrypting or replacing chosen
 * fields, and decrypts single values the user pastes into the form. The button handler fills the
 * path box and calls Leitura_dos_arquivos, which walks a folder or takes one file and routes each
 * file by extension. For files of the coi.cpt.CM() extension, it uses Saber_se_e_sped to choose
 * between the SPED routines and the source routine. Each routine reads its input line by line,
 * rewrites fields with EncryptionHelper.EncryptString or with fixed coi.cpt values, and appends
 * the result to a path that starts with the field local, set when the form loads.
 * criptograrSped_trocarCNPJ also renumbers the codes of coi.cpt.fg() records through
 * lista_registro_0150, so records that refer to those codes must come after the records that
 * define them. The text box handler reverses EncryptString with DecryptStringxx, whose key and IV
 * come from the same coi.cpt members.
 */
using LorveRen.W_classes;
using static LorveRen.W_classes.minhareceita;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;

namespace LorveRen.Integrações
{
    public partial class FrmCriptografia : Form
    {
        /// <summary>
        /// Data-access object used by the three SPED routines. Its DecryptString and company list
        /// turn the first '-' part of a file name into a company's id_sistema_interno for the
        /// output name.
        /// </summary>
        Acesso_dados A_D = new Acesso_dados();

        /// <summary>
        /// Output folder prefix. The SPED and source routines append file names to it directly, and
        /// criptograrXML puts coi.cpt.Cl() in between, so it must already end the way those names
        /// need. FrmCriptografia_Load replaces the initial value.
        /// </summary>
        public String local = coi.cpt.E();

        /// <summary>
        /// Pairs of old and new codes built from coi.cpt.fg() records while
        /// criptograrSped_trocarCNPJ reads one file. It is cleared at the start of each existing
        /// input, so no mapping carries over from one file to the next.
        /// </summary>
        public List<registro_0150> lista_registro_0150 = new List<registro_0150>();

        /// <summary>
        /// Key and IV for DecryptStringxx. They come from the same coi.cpt members as
        /// EncryptionHelper's copies, which is what lets the decrypt box read values written by the
        /// routines. Their UTF-8 byte counts must suit AES (16, 24 or 32 bytes for the key, 16 for
        /// the IV), or the Aes property setters throw.
        /// </summary>
        private static readonly string key = coi.cpt.LM();
        private static readonly string iv = coi.cpt.Lm();

        /// <summary>
        /// Holds the single AES encryption used by every routine. Key and IV are fixed, so the same
        /// plain text always gives the same Base64 text. As a result, a value repeated across lines
        /// or files maps to one recognisable output, and DecryptStringxx can reverse it.
        /// </summary>
        public class EncryptionHelper
        {
            private static readonly string key = coi.cpt.LM();
            private static readonly string iv = coi.cpt.Lm();

            /// <summary>
            /// Encrypts the text and returns it as Base64. StreamWriter's default encoding is UTF-8
            /// without a byte-order mark, and DecryptStringxx's StreamReader reads that back as the
            /// same string.
            /// </summary>
            public static string EncryptString(string plainText)
            {
                // Nothing here changes the Aes defaults of CBC mode and PKCS7 padding, and
                // DecryptStringxx relies on the same defaults.
                using (Aes aesAlg = Aes.Create())
                {
                    // The key and IV bytes are the UTF-8 encodings of the strings, so any
                    // non-ASCII character takes more than one byte and changes the length AES
                    // checks.
                    aesAlg.Key = Encoding.UTF8.GetBytes(key);
                    aesAlg.IV = Encoding.UTF8.GetBytes(iv);

                    ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                    // Output grows in whole 16-byte blocks because PKCS7 always adds padding. For
                    // example, 5 bytes of UTF-8 become 16 bytes (24 Base64 characters), and
                    // exactly 16 bytes become 32 bytes (44 characters).
                    using (MemoryStream msEncrypt = new MemoryStream())
                    {
                        using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                            {
                                swEncrypt.Write(plainText);
                            }
                        }

                        // ToArray is read only after the StreamWriter and CryptoStream blocks have
                        // closed. Disposing the writer flushes the text, and disposing the
                        // CryptoStream writes the final padded block. Reading the MemoryStream
                        // inside those blocks would return ciphertext without its last block.
                        return Convert.ToBase64String(msEncrypt.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// One code mapping. codigo is the original index 2 of a coi.cpt.fg() record, and
        /// novo_codigo is the sequential number or coi.cpt.cdt() value written in its place. Later
        /// records look up codigo to rewrite their reference fields.
        /// </summary>
        public class registro_0150
        {
            public string codigo { get; set; }
            public string novo_codigo { get; set; }
        }

        public FrmCriptografia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the output prefix from WorkspaceInitializer.ResolveDataPath when the form loads;
        /// every output path built below starts with it.
        /// </summary>
        private void FrmCriptografia_Load(object sender, EventArgs e)
        {
            App.Resources.WorkspaceInitializer A_E = new App.Resources.WorkspaceInitializer();
            local = A_E.ResolveDataPath();
        }


        /// <summary>
        /// Reverses EncryptionHelper.EncryptString: it Base64-decodes the input, decrypts with the
        /// form's key and IV, and reads the plain text back. Input that is not valid Base64 throws
        /// FormatException from Convert. Ciphertext that does not decrypt to valid padding throws
        /// CryptographicException. Neither exception is caught here.
        /// </summary>
        public string DecryptStringxx(string cipherText)
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Encoding.UTF8.GetBytes(key);
                aesAlg.IV = Encoding.UTF8.GetBytes(iv);

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // ReadToEnd must finish inside the CryptoStream block; it pulls the last block
                // through and strips its padding before the streams close.
                using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(cipherText)))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            return srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites one SPED-style file into local under a renamed file name. The company record is
        /// masked, two record types are encrypted as whole lines, and selected fields of three
        /// other record types are encrypted. Any line containing the company record's original
        /// index 6 is also encrypted whole. Lines are written only after the coi.cpt.dd() record
        /// has been seen.
        /// </summary>
        public void criptograrSped(string caminho)
        {
            // Lets the form repaint before the synchronous work starts. The same call inside the
            // loop keeps the window responsive on long files, but it also lets other UI events run
            // between lines.
            Application.DoEvents();
            string caminho_e_nome_arquivo = System.IO.Path.GetFileName(caminho);

            // Only names containing coi.cpt.aB() are renamed. The name is split on '-' and must
            // have at least eight parts, or an index below throws. That throw is outside the try
            // block, so it reaches the per-file catch in Leitura_dos_arquivos.
            if (caminho_e_nome_arquivo.Contains(coi.cpt.aB()))
            {
                var dados_arquivo = caminho_e_nome_arquivo.Split('-');
                string pegar_id_empresa = coi.cpt.E();

                // A_D.listaEmpresas is read right after this call, so the call must come first for
                // the comparison to see the companies it loads.
                A_D.SelecionarTodasEmpresas();

                foreach (Empresa Item in A_D.listaEmpresas)
                {
                    // Part 0 is decrypted with A_D.DecryptString and three coi.cpt substrings are
                    // removed before it is compared with each company's Cnpj. The first match
                    // supplies id_sistema_interno plus coi.cpt.ac(). With no match, the id part
                    // keeps the value from coi.cpt.E().
                    if (Item.Cnpj ==  A_D.DecryptString(dados_arquivo[0]).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.aa(), coi.cpt.E()).Replace(coi.cpt.aB(), coi.cpt.E()))
                    {
                        pegar_id_empresa = Item.id_sistema_interno + coi.cpt.ac();
                        break;
                    }
                }

                // After the id and coi.cpt.cDF(), the new name keeps parts 2 to 7 joined with
                // coi.cpt.aB(). Part 1 is dropped, and part 0 survives only through the company
                // lookup. For example, parts A,B,C,D,E,F,G,H become id + cDF + C sep D sep E sep F
                // sep G sep H, where sep is coi.cpt.aB().
                caminho_e_nome_arquivo =  pegar_id_empresa + coi.cpt.cDF() + dados_arquivo[2] + coi.cpt.aB() + dados_arquivo[3] + coi.cpt.aB() + dados_arquivo[4] + coi.cpt.aB() + dados_arquivo[5] + coi.cpt.aB() + dados_arquivo[6] + coi.cpt.aB() + dados_arquivo[7];
            }


            // Acts as the writing gate. It holds the value from coi.cpt.E() until the coi.cpt.dd()
            // record is processed, and lines read while it still holds that value are skipped
            // rather than written.
            string data_empresa = coi.cpt.E();


            // The writer opened next appends (its second argument is true) using Encoding.Default.
            // Processing the same input twice therefore adds a second copy to the same output file
            // instead of replacing it, and the output file is created even if the input turns out
            // to be missing.
            string caminho_final = local + caminho_e_nome_arquivo;

            // Criando a escrita para futuramente montar o txt já encriptado //
            StreamWriter sw = new StreamWriter(caminho_final, true, Encoding.Default);

            string caminho_inicial = caminho;
            if (File.Exists(caminho_inicial))
            {
                try
                {
                    // Passo por todas as linhas do arquivo selecionado //
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(caminho_inicial, Encoding.Default))
                    {

                        // Each line is split on '|' and handled inside its own try. When an
                        // exception occurs, the line keeps whatever text it had at that point and
                        // processing moves on to the next line.
                        string linha = string.Empty;

                        // Once the company record is seen, this holds that record's original index
                        // 6. From then on, the check after the record handlers encrypts any line
                        // containing that value as a whole.
                        string evitar_anotações_CPFCNPJ = coi.cpt.E();

                        while ((linha = sr.ReadLine()) != null)
                        {
                            try
                            {
                                var parte_linha = linha.Split('|');


                                // Records with fewer than seven parts skip every handler but still
                                // reach the Contains check and the gate below.
                                if (parte_linha.Length >= 7)
                                {

                                    if (parte_linha[1] == coi.cpt.dd())
                                    {
                                        // With more than seven parts, index 6 is saved for the
                                        // later Contains check, and indexes 6, 7 and 10 are
                                        // overwritten with fixed coi.cpt values. Index 10 needs
                                        // eleven parts; with fewer, the line throws before it is
                                        // rejoined and before data_empresa opens the gate.
                                        if (parte_linha.Length > 7)
                                        {
                                            evitar_anotações_CPFCNPJ = parte_linha[6];

                                            // Zerando Dados que vai alterar a identidade da pessoa física //
                                            parte_linha[6] = coi.cpt.cDf();
                                            parte_linha[7] = coi.cpt.cDG();
                                            parte_linha[10] = coi.cpt.cDg();
                                        }

                                        // The parts are rejoined with coi.cpt.ai() rather than
                                        // with the '|' used to split them; every rejoined line in
                                        // this file uses that same separator.
                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                        data_empresa = coi.cpt.CP();
                                    }


                                    // This record type and the next one are encrypted as whole
                                    // lines, so none of their fields stay readable in the output.
                                    // The later checks still test the parts split from the
                                    // original text.
                                    if (parte_linha[1] == coi.cpt.CVr())
                                    {
                                        linha = EncryptionHelper.EncryptString(linha);

                                    }

                                    if (parte_linha[1] == coi.cpt.Cty())
                                    {
                                        linha = EncryptionHelper.EncryptString(linha);
                                    }

                                    // For coi.cpt.fg() records with more than seven parts, indexes
                                    // 2, 5 and 7 are encrypted one at a time. Each keeps its
                                    // position in the line and only its content becomes Base64.
                                    if (parte_linha[1] == coi.cpt.fg())
                                    {
                                        if (parte_linha.Length > 7)
                                        {
                                            parte_linha[2] = EncryptionHelper.EncryptString(parte_linha[2]);

                                            parte_linha[5] = EncryptionHelper.EncryptString(parte_linha[5]);

                                            parte_linha[7] = EncryptionHelper.EncryptString(parte_linha[7]);
                                        }

                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }

                                    // Index 4 is encrypted, and index 9 becomes coi.cpt.cDH() plus
                                    // its characters 20 to 43. Substring(20, 24) needs index 9 to
                                    // be at least 44 characters long. A shorter value throws, and
                                    // the line keeps its original text.
                                    if (parte_linha[1] == coi.cpt.dH())
                                    {
                                        if (parte_linha.Length > 7)
                                        {
                                            parte_linha[4] = EncryptionHelper.EncryptString(parte_linha[4]);
                                            // Neutralizar o cpf ou cnpj que possa conter nesse campo
                                            parte_linha[9] = coi.cpt.cDH() + parte_linha[9].Substring(20, 24);
                                        }

                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }

                                    // Same treatment as above, but on index 10 for coi.cpt.di()
                                    // records, so that field must also be at least 44 characters
                                    // long.
                                    if (parte_linha[1] == coi.cpt.di())
                                    {
                                        if (parte_linha.Length > 7)
                                        {
                                            parte_linha[4] = EncryptionHelper.EncryptString(parte_linha[4]);
                                            // Neutralizar o cpf ou cnpj que possa conter nesse campo
                                            parte_linha[10] = coi.cpt.cDH() + parte_linha[10].Substring(20, 24);
                                        }

                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }



                                }

                                // Runs for every line, including lines the handlers above already
                                // changed. A rewritten line that still contains the saved value is
                                // therefore encrypted again, this time as a whole.
                                if (linha.Contains(evitar_anotações_CPFCNPJ))
                                {

                                    // Criptografando anotações que podem conter o número do cpf //
                                    linha = EncryptionHelper.EncryptString(linha);
                                }

                            }
                            catch (System.Exception)
                            {
                                // ignorado
                            }

                            // Lines before the company record are dropped here, including lines
                            // whose handling failed inside the try.
                            if (data_empresa != coi.cpt.E())
                            {
                                // Passando as linha e colocando no caminho cryptografado.
                                sw.WriteLine(linha);
                            }

                            Application.DoEvents();
                        }

                        Application.DoEvents();

                        // The writer is closed only when the gate opened; if no company record was
                        // found, nothing was ever written through it.
                        if (data_empresa != coi.cpt.E())
                        {
                            // Fecho a escrita depois de passar por todas as linhas do arquivo.
                            sw.Close();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // An exception outside the per-line try, such as a read failure, closes the
                    // writer and shows its message. The output keeps only the lines written up to
                    // that point.
                    sw.Close();
                    MessageBox.Show(ex.Message);
                }


            }
        }

        /// <summary>
        /// Renames a SPED-style file inside its own folder, using the same company lookup and name
        /// layout as criptograrSped. The file's content is not read or changed. Names without
        /// coi.cpt.aB() are left as they are.
        /// </summary>
        public void criptograrSped_alterarSomenteNome(string caminho)
        {
            Application.DoEvents();
            string caminho_e_nome_arquivo = System.IO.Path.GetFileName(caminho);
            // The directory is kept so the new name is combined with the original folder, not with
            // local.
            string caminho_inicial = System.IO.Path.GetDirectoryName(caminho);

            if (caminho_e_nome_arquivo.Contains(coi.cpt.aB()))
            {
                var dados_arquivo = caminho_e_nome_arquivo.Split('-');
                string pegar_id_empresa = coi.cpt.E();

                A_D.SelecionarTodasEmpresas();

                foreach (Empresa Item in A_D.listaEmpresas)
                {
                    // Same cleaning and comparison as in criptograrSped; the first company whose
                    // Cnpj matches supplies the id.
                    if (Item.Cnpj ==  A_D.DecryptString(dados_arquivo[0]).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.aa(), coi.cpt.E()).Replace(coi.cpt.aB(), coi.cpt.E()))
                    {
                        pegar_id_empresa = Item.id_sistema_interno + coi.cpt.ac();
                        break;
                    }
                }

                // Same layout as criptograrSped: the id, coi.cpt.cDF(), then parts 2 to 7 joined
                // with coi.cpt.aB(). A name with fewer than eight '-' parts throws here, outside
                // the try.
                caminho_e_nome_arquivo =  pegar_id_empresa + coi.cpt.cDF() + dados_arquivo[2] + coi.cpt.aB() + dados_arquivo[3] + coi.cpt.aB() + dados_arquivo[4] + coi.cpt.aB() + dados_arquivo[5] + coi.cpt.aB() + dados_arquivo[6] + coi.cpt.aB() + dados_arquivo[7];


                var caminho_e_arquivo_final = Path.Combine(caminho_inicial, caminho_e_nome_arquivo);

                try
                {
                    // File.Move throws if the target already exists or the source cannot be moved.
                    // The message box then shows coi.cpt.cDh() followed by the exception text, and
                    // the folder loop in Leitura_dos_arquivos continues with the next file.
                    File.Move(caminho, caminho_e_arquivo_final);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(coi.cpt.cDh() + ex.Message, coi.cpt.aL(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Copies an XML file into local line by line. For several regular expressions, it replaces
        /// the matched text with an encrypted capture or with fixed coi.cpt text. Each pattern runs
        /// on the line as already changed by the patterns before it, so their order decides what
        /// later patterns can still see.
        /// </summary>
        public void criptograrXML(string caminho)
        {
            Application.DoEvents();
            string extensao_arquivo = System.IO.Path.GetExtension(caminho);
            string caminho_e_arquivo = System.IO.Path.GetFileName(caminho);

            // Names of 44 characters or more are shortened to coi.cpt.cDI(), the 22 characters at
            // indexes 22 to 43, and the extension. For example, a 48-character name whose last
            // four characters are its extension loses its first 22 characters and those last four,
            // and then the extension is added back.
            if(caminho_e_arquivo.Length >= 44)
            {
                caminho_e_arquivo = coi.cpt.cDI() + caminho_e_arquivo.Substring(22, 22) + extensao_arquivo;
            }

            var caminho_dados = System.IO.Path.GetDirectoryName(caminho.Substring(3));
            

            // Path.Combine over a single element returns that element, so the folder created here
            // is local itself.
            var pasta_final = System.IO.Path.Combine(new string[] { local });

            System.IO.Directory.CreateDirectory(pasta_final);

            System.IO.Directory.CreateDirectory(pasta_final);

            // Unlike the SPED and source routines, this one puts coi.cpt.Cl() between local and
            // the file name.
            var caminho_final = pasta_final + coi.cpt.Cl() + caminho_e_arquivo;

            

            // Criando a escrita para futuramente montar o txt já encriptado //
            StreamWriter sw = new StreamWriter(caminho_final, true, Encoding.Default);

            string caminho_inicial = caminho;
            if (File.Exists(caminho_inicial))
            {
                try
                {
                    // Passo por todas as linhas do arquivo selecionado //
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(caminho_inicial, Encoding.Default))
                    {

                        string linha = string.Empty;

                        string evitar_anotações_CPFCNPJ = coi.cpt.E();

                        // Essa é a análize onde será processado pelo XML //
                        while ((linha = sr.ReadLine()) != null)
                        {
                            string re_CPFCNPJ;
                            string re_CPF;
                            string re_CNPJ;
                            string re_cUF;
                            string re_CEP;
                            string re_chave;
                            string re_serial;
                            string re_placa;
                            string re_pass;
                            string re_tag;
                            string re_cPF;
                            string re_cNPJ;
                            string re_tauthurl;
                            string re_login;
                            string re_assas;
                            string re_CRT;
                            string re_IE;
                            string re_CRT_2;
                            string re_CRT_3;

                            // The patterns are fetched from coi.cpt on every line. The encrypting
                            // branches below read each pattern's capture from group 1.
                            re_CPFCNPJ = coi.cpt.cDi();
                            re_CPF = coi.cpt.cDJ();
                            re_CNPJ = coi.cpt.cDj();
                            re_cUF = coi.cpt.cDK();
                            re_CEP = coi.cpt.cDk();
                            re_chave = coi.cpt.cDL();
                            re_serial = coi.cpt.cDl();
                            re_placa = coi.cpt.cDM();
                            re_pass = coi.cpt.cDm();
                            re_tag = coi.cpt.cDN();
                            re_cPF = coi.cpt.cDn();
                            re_cNPJ = coi.cpt.cDO();
                            re_tauthurl = coi.cpt.cDo();
                            re_login = coi.cpt.cDP();
                            re_assas = coi.cpt.cDp();
                            re_CRT = coi.cpt.cDQ();
                            re_IE = coi.cpt.cDq();
                            re_CRT_2 = coi.cpt.cDR();
                            re_CRT_3 = coi.cpt.cDr();

                            // For this pattern and the next seven, group 1 of the first match is
                            // encrypted. Regex.Replace then rewrites every match in the line as a
                            // coi.cpt prefix, that one encrypted value and a suffix. A line with
                            // two matches of the same pattern therefore gets the first match's
                            // value in both places.
                            Match match_cpfcnpj = System.Text.RegularExpressions.Regex.Match(linha, re_CPFCNPJ);
                            if (match_cpfcnpj.Success)
                            {
                                string dados_cpfcnpj = match_cpfcnpj.Groups[1].Value;

                                dados_cpfcnpj = EncryptionHelper.EncryptString(dados_cpfcnpj);
                                // Base64 output never contains '$', so the encrypted part cannot
                                // introduce substitution tokens into the replacement text.
                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_CPFCNPJ, coi.cpt.cDS() + dados_cpfcnpj + coi.cpt.cDs());

                            }
                            Match match_cpf = System.Text.RegularExpressions.Regex.Match(linha, re_CPF);
                            if (match_cpf.Success)
                            {
                                string dados_cpf = match_cpf.Groups[1].Value;

                                dados_cpf = EncryptionHelper.EncryptString(dados_cpf);
                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_CPF, coi.cpt.cDT() + dados_cpf + coi.cpt.cDt());

                            }

                            Match match_cnpj = System.Text.RegularExpressions.Regex.Match(linha, re_CNPJ);
                            if (match_cnpj.Success)
                            {
                                string dados_cnpj = match_cnpj.Groups[1].Value;

                                dados_cnpj = EncryptionHelper.EncryptString(dados_cnpj);
                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_CNPJ, coi.cpt.CWO() + dados_cnpj + coi.cpt.CWo());

                            }

                            Match match_chave = System.Text.RegularExpressions.Regex.Match(linha, re_chave);
                            if (match_chave.Success)
                            {
                                string dados_chave = match_chave.Groups[1].Value;

                                dados_chave = EncryptionHelper.EncryptString(dados_chave);
                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_chave, coi.cpt.cDU() + dados_chave + coi.cpt.cDu());

                            }

                            Match match_serial = System.Text.RegularExpressions.Regex.Match(linha, re_serial);
                            if (match_serial.Success)
                            {
                                string dados_serial = match_serial.Groups[1].Value;

                                dados_serial = EncryptionHelper.EncryptString(dados_serial);
                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_serial, coi.cpt.cDV() + dados_serial + coi.cpt.cDv());

                            }

                            Match match_CEP = System.Text.RegularExpressions.Regex.Match(linha, re_CEP);
                            if (match_CEP.Success)
                            {
                                string dados_CEP = match_CEP.Groups[1].Value;

                                dados_CEP = EncryptionHelper.EncryptString(dados_CEP);
                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_CEP, coi.cpt.cDW() + dados_CEP + coi.cpt.cDw());

                            }

                            Match match_placa = System.Text.RegularExpressions.Regex.Match(linha, re_placa);
                            if (match_placa.Success)
                            {
                                string dados_placa = match_placa.Groups[1].Value;

                                dados_placa = EncryptionHelper.EncryptString(dados_placa);
                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_placa, coi.cpt.cDX() + dados_placa + coi.cpt.cDx());

                            }

                            Match match_pass = System.Text.RegularExpressions.Regex.Match(linha, re_pass);
                            if (match_pass.Success)
                            {
                                string dados_pass = match_pass.Groups[1].Value;

                                dados_pass = EncryptionHelper.EncryptString(dados_pass);
                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_pass, coi.cpt.cDY() + dados_pass + coi.cpt.cDy());

                            }

                            // For this pattern and re_cPF, the capture is not used: every match
                            // becomes the fixed text from coi.cpt.cDZ() between its own prefix and
                            // suffix.
                            Match match_tag = System.Text.RegularExpressions.Regex.Match(linha, re_tag);
                            if (match_tag.Success)
                            {
                                string dados_tag = coi.cpt.cDZ();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_tag, coi.cpt.cDz() + dados_tag + coi.cpt.CuX());

                            }

                            Match match_cPF = System.Text.RegularExpressions.Regex.Match(linha, re_cPF);
                            if (match_cPF.Success)
                            {
                                string dados_cPF = coi.cpt.cDZ();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_cPF, coi.cpt.cdA() + dados_cPF + coi.cpt.CuX());

                            }

                            // TAUTHURL
                            Match match_tauthurl = System.Text.RegularExpressions.Regex.Match(linha, re_tauthurl);
                            // From here through re_cNPJ, except re_CRT_3, each match is replaced
                            // by the value from coi.cpt.E() between a prefix and a suffix. The
                            // original capture is dropped rather than encrypted.
                            if (match_tauthurl.Success)
                            {
                                string dados_tauthurl = coi.cpt.E();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_tauthurl, coi.cpt.cda() + dados_tauthurl + coi.cpt.cdB());

                            }

                            Match match_login = System.Text.RegularExpressions.Regex.Match(linha, re_login);
                            if (match_login.Success)
                            {
                                string dados_login = coi.cpt.E();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_login, coi.cpt.cdb() + dados_login + coi.cpt.cdC());

                            }

                            Match match_assas = System.Text.RegularExpressions.Regex.Match(linha, re_assas);
                            if (match_assas.Success)
                            {
                                string dados_assas = coi.cpt.E();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_assas, coi.cpt.cdc() + dados_assas + coi.cpt.cdD());

                            }

                            Match match_CRT = System.Text.RegularExpressions.Regex.Match(linha, re_CRT);
                            if (match_CRT.Success)
                            {
                                string dados_CRT = coi.cpt.E();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_CRT, coi.cpt.cdd() + dados_CRT + coi.cpt.cdE());

                            }

                            Match match_IE = System.Text.RegularExpressions.Regex.Match(linha, re_IE);
                            if (match_IE.Success)
                            {
                                string dados_IE = coi.cpt.E();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_IE, coi.cpt.cde() + dados_IE + coi.cpt.cdF());

                            }

                            Match match_cUF = System.Text.RegularExpressions.Regex.Match(linha, re_cUF);
                            if (match_cUF.Success)
                            {
                                string dados_cUF = coi.cpt.E();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_cUF, coi.cpt.cdf() + dados_cUF + coi.cpt.cdG());

                            }

                            Match match_CRT_2 = System.Text.RegularExpressions.Regex.Match(linha, re_CRT_2);
                            if (match_CRT_2.Success)
                            {
                                string dados_CRT_2 = coi.cpt.E();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_CRT_2, coi.cpt.cdg() + dados_CRT_2 + coi.cpt.cdH());

                            }

                            Match match_CRT_3 = System.Text.RegularExpressions.Regex.Match(linha, re_CRT_3);
                            if (match_CRT_3.Success)
                            {
                                // re_CRT_3 keeps group 1 as it was and rewrites only the text
                                // around it, using coi.cpt.cdh() and coi.cpt.cdI().
                                string dados_CRT_3 = match_CRT_3.Groups[1].Value;

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_CRT_3, coi.cpt.cdh() + dados_CRT_3 + coi.cpt.cdI());

                            }

                            Match match_cNPJ = System.Text.RegularExpressions.Regex.Match(linha, re_cNPJ);
                            if (match_cNPJ.Success)
                            {
                                string dados_cNPJ = coi.cpt.E();

                                linha = System.Text.RegularExpressions.Regex.Replace(linha, re_cNPJ, coi.cpt.cdi() + dados_cNPJ + coi.cpt.cdJ());

                            }

                            // Every line is written whether it changed or not. An exception
                            // anywhere in the loop leaves the loop entirely through the outer
                            // catch, so the rest of the file is not copied.
                            sw.WriteLine(linha);

                            Application.DoEvents();

                        }
                        Application.DoEvents();
                        // Fecho a escrita depois de passar por todas as linhas do arquivo.
                        sw.Close();
                    }
                }
                catch (System.Exception ex)
                {
                    sw.Close();
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies a file of the coi.cpt.CM() extension that has no coi.cpt.dd() record into a new
        /// time-stamped file under local. Lines containing any of several marker strings are
        /// encrypted whole, and text matched by two patterns is rewritten. A progress form is shown
        /// while it runs, and a message from coi.cpt.cdq() reports completion.
        /// </summary>
        public void criptograr_codigoFonte(string caminho)
        {
            FrmInformacoes F_i = new FrmInformacoes();
            // This progress form is shown without an owner, unlike the one in
            // Leitura_dos_arquivos, which sets MdiParent.
            F_i.Show();

            Application.DoEvents();

            // The output name is coi.cpt.cdj(), then the current time formatted with
            // coi.cpt.cdK(), then the coi.cpt.CM() extension. Files processed within the same
            // formatted time value share one output file, because the writer appends.
            string caminho_final = local + coi.cpt.cdj() + DateTime.Now.ToString(coi.cpt.cdK()) + coi.cpt.CM();

            // Criando a escrita para futuramente montar o txt já encriptado //
            StreamWriter sw = new StreamWriter(caminho_final, true, Encoding.Default);

            string caminho_inicial = caminho;
            if (File.Exists(caminho_inicial))
            {
                try
                {
                    // Passo por todas as linhas do arquivo selecionado //
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(caminho_inicial, Encoding.Default))
                    {

                        string linha = string.Empty;

                        while ((linha = sr.ReadLine()) != null)
                        {

                            // A line that matches any marker is replaced by its Base64 encryption
                            // before the pattern checks below. Those patterns then run on the
                            // Base64 text, not on the original line.
                            if (linha.Contains(coi.cpt.cdk()) || linha.Contains(coi.cpt.cdL()) ||
                                linha.Contains(coi.cpt.cdl()) || linha.Contains(coi.cpt.cdM()) ||
                                linha.Contains(coi.cpt.cdm()) || linha.Contains(coi.cpt.cdN()) ||
                                linha.Contains(coi.cpt.cdn()) || linha.Contains(coi.cpt.cdO()) ||
                                linha.Contains(coi.cpt.cdo()) || linha.Contains(coi.cpt.cdm())
                                || linha.Contains(coi.cpt.cdm()))
                            {
                                linha = EncryptionHelper.EncryptString(linha);
                            }




                            // Aqui é para impedir criptografar informação de HD dentro do codigo fonte resultando em dados sigilosos //

                            string regexCaminho = coi.cpt.cdP();

                            // Executa a expressão regular para encontrar correspondências na string //
                            Match matchCaminho = System.Text.RegularExpressions.Regex.Match(linha, regexCaminho);

                            // Verifica se a expressão regular correspondeu e exibe o resultado //
                            if (matchCaminho.Success)
                            {
                                // The matched text will be replaced by coi.cpt.cDH() plus its
                                // characters 20 to 43. This needs a match at least 44 characters
                                // long; a shorter match throws, and the outer catch ends the whole
                                // file.
                                var linha_substituir = matchCaminho.Value;
                                var linha_criptografia_caminho = coi.cpt.cDH() + matchCaminho.Value.Substring(20, 24);

                                string regexLetraHD = coi.cpt.cdp();

                                // Executa a expressão regular para encontrar correspondências na string //
                                Match matchHD = System.Text.RegularExpressions.Regex.Match(linha, regexLetraHD);
                                // The second pattern was matched against the line before the
                                // Replace below changes it. If its match lay inside the replaced
                                // text, the later Replace finds nothing and that part stays as it
                                // is.
                                string dados_Letra_HD = coi.cpt.E();
                                string letra_modificado_HD = coi.cpt.E();

                                // Verifica se a expressão regular correspondeu e exibe o resultado //
                                if (matchHD.Success)
                                {
                                    dados_Letra_HD = matchHD.Value;

                                    try
                                    {
                                        // Needs a match of at least 14 characters. If Substring
                                        // throws, letra_modificado_HD keeps its initial value, and
                                        // the Replace below still swaps the matched text for that
                                        // value.
                                        letra_modificado_HD = coi.cpt.cdQ() + matchHD.Value.Substring(2, 12);
                                    }
                                    catch (Exception)
                                    {
                                        // Ignorado //
                                    }
                                }

                                // string.Replace changes every occurrence of the matched text in
                                // the line, not only the position where the pattern matched.
                                linha = linha.Replace(linha_substituir, linha_criptografia_caminho);

                                if (dados_Letra_HD != coi.cpt.E())
                                {
                                    linha = linha.Replace(dados_Letra_HD, letra_modificado_HD);
                                }



                                // Aqui é para impedir criptografar informação de HD dentro do codigo fonte resultando em dados sigilosos //
                            }
                            // Passando as linha e colocando no caminho cryptografado.
                            sw.WriteLine(linha);

                            Application.DoEvents();
                        }
                        // The progress form closes only after the whole file has been read and
                        // written, and before the writer is closed.
                        F_i.Close();
                        Application.DoEvents();

                        // Fecho a escrita depois de passar por todas as linhas do arquivo.
                        sw.Close();

                        MessageBox.Show(coi.cpt.cdq());
                    }
                }
                catch (System.Exception ex)
                {
                    sw.Close();
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Chooses which routine a file gets. It returns coi.cpt.CP() as soon as a line with at
        /// least seven '|' parts has coi.cpt.dd() at index 1, and otherwise returns the value from
        /// coi.cpt.E(). Missing or unreadable files also return the coi.cpt.E() value, so the
        /// callers send them to criptograr_codigoFonte.
        /// </summary>
        public string Saber_se_e_sped(string caminho)
        {
            string vai_aplicar_sped = coi.cpt.E();
            string caminho_inicial = caminho;

            if (File.Exists(caminho_inicial))
            {
                try
                {
                    // Passo por todas as linhas do arquivo selecionado //
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(caminho_inicial, Encoding.Default))
                    {
                        string linha = string.Empty;

                        while ((linha = sr.ReadLine()) != null)
                        {
                            var parte_linha = linha.Split('|');

                            if (parte_linha.Length >= 7)
                            {
                                if (parte_linha[1] == coi.cpt.dd())
                                {
                                    // Stops at the first matching line; the rest of the file is
                                    // not read.
                                    vai_aplicar_sped = coi.cpt.CP();
                                    break;
                                }
                            }

                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }


            return vai_aplicar_sped;

        }

        /// <summary>
        /// Asks a yes/no question first: yes opens the multi-select file dialog, and no opens the
        /// folder dialog. Leitura_dos_arquivos runs however the dialogs end, including when they
        /// are cancelled.
        /// </summary>
        private void btnSelecionarArquivo_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(coi.cpt.FR(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txtCaminho.Text = coi.cpt.E();
                ofdArquivo.Multiselect = true;
                ofdArquivo.Title = coi.cpt.Dm();
                ofdArquivo.CheckFileExists = true;
                ofdArquivo.CheckPathExists = true;
                ofdArquivo.FilterIndex = 2;
                ofdArquivo.RestoreDirectory = true;
                ofdArquivo.ReadOnlyChecked = true;
                ofdArquivo.ShowReadOnly = true;

                DialogResult dr = this.ofdArquivo.ShowDialog();

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String s in ofdArquivo.FileNames)
                    {
                        // Selected names are appended back to back with no separator. The path box
                        // therefore names an existing file only when exactly one file was chosen.
                        txtCaminho.Text += s;
                    }
                }

            }
            else
            {
                txtCaminho.Text = coi.cpt.E();
                DialogResult dr = this.fbdArquivo.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen folder path is appended to the text just reset above.
                    txtCaminho.Text += fbdArquivo.SelectedPath;
                }
            }

            Leitura_dos_arquivos();

        }

        /// <summary>
        /// Dispatches whatever the path box names. A folder is searched recursively with pattern
        /// coi.cpt.CF(), and each file is routed by extension. A single file is routed the same
        /// way, except that its SPED routine is criptograrSped_trocarCNPJ. A progress form stays
        /// open for the whole run.
        /// </summary>
        public void Leitura_dos_arquivos()
        {
            FrmInformacoes F_i = new FrmInformacoes();

            F_i.MdiParent = this.MdiParent;
            F_i.Show();

            String localizacao_atual = txtCaminho.Text;

            // Checked before File.Exists, so a path that names a folder is always walked as a
            // folder.
            if (Directory.Exists(localizacao_atual))
            {
                DirectoryInfo RootDir = new DirectoryInfo(localizacao_atual);

                string alterarSomenteNomePD = coi.cpt.E();


                // Every matching file is listed before any is processed. Files written into the
                // folder during the run are not in this array and are not picked up again.
                System.IO.FileInfo[] fileInfosSD = RootDir.GetFiles(coi.cpt.CF(), SearchOption.AllDirectories);

                // The answer applies to every SPED-style file in the folder: yes renames each one
                // in place with criptograrSped_alterarSomenteNome, and no rewrites its content
                // with criptograrSped.
                if (MessageBox.Show(coi.cpt.cdR(), coi.cpt.af(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    alterarSomenteNomePD = coi.cpt.aN();
                }

                foreach (System.IO.FileInfo fileInfo in fileInfosSD)
                {
                    try
                    {
                        // Extensions are compared with ==, so matching is case-sensitive. A file
                        // whose extension differs from coi.cpt.CM() or coi.cpt.hY() only in letter
                        // case is skipped.
                        string extensao_arquivo = System.IO.Path.GetExtension(fileInfo.FullName);

                        if (extensao_arquivo == coi.cpt.CM())
                        {
                            // A file of this extension without a coi.cpt.dd() record is handled as
                            // source text; only files with that record reach the SPED routines.
                            if (Saber_se_e_sped(fileInfo.FullName) == coi.cpt.E())
                            {
                                // Criptografar Código Fonte //
                                criptograr_codigoFonte(fileInfo.FullName);
                            }
                            else
                            {
                                if (alterarSomenteNomePD == coi.cpt.aN())
                                {
                                    criptograrSped_alterarSomenteNome(fileInfo.FullName);
                                }
                                else
                                {
                                    criptograrSped(fileInfo.FullName);
                                }
                            }
                        }

                        if (extensao_arquivo == coi.cpt.hY())
                        {
                            criptograrXML(fileInfo.FullName);
                        }
                    }
                    catch (System.Exception )
                    {
                        // A failure on one file shows coi.cpt.cdr(), and the loop moves on to the
                        // next file.
                        MessageBox.Show(coi.cpt.cdr());
                    }
                    // The path box is reset on every pass, including the first, so it stops
                    // showing the folder once processing starts.
                    txtCaminho.Text = coi.cpt.E(); ;
                }

            }
            else if (File.Exists(localizacao_atual))
            {
                try
                {
                    string extensao_arquivo = System.IO.Path.GetExtension(localizacao_atual);

                    if (extensao_arquivo == coi.cpt.CM())
                    {
                        if (Saber_se_e_sped(localizacao_atual) == coi.cpt.E())
                        {
                            // Criptografar Código Fonte //
                            criptograr_codigoFonte(localizacao_atual);
                        }
                        else
                        {
                            // A single file goes to criptograrSped_trocarCNPJ rather than
                            // criptograrSped, and no rename-only question is asked.
                            criptograrSped_trocarCNPJ(localizacao_atual);
                        }
                    }

                    if (extensao_arquivo == coi.cpt.hY())
                    {
                        criptograrXML(localizacao_atual);
                    }

                }
                catch (System.Exception)
                {
                    MessageBox.Show(coi.cpt.cdr());
                }
                txtCaminho.Text = coi.cpt.E(); ;
            }
            // Closed after both branches, including when the path named neither a folder nor a
            // file.
            F_i.Close();

        }

        /// <summary>
        /// Decrypts whatever is typed or pasted, shows the result in txtDadosArquivo and resets the
        /// input box. The reset raises TextChanged again; that second call sees the coi.cpt.E()
        /// value and does nothing. Typing is decrypted from the first keystroke, and text that is
        /// not valid Base64 or not matching ciphertext throws from DecryptStringxx, uncaught here.
        /// </summary>
        private void txtDescriptograr_TextChanged(object sender, EventArgs e)
        {
            if (txtDescriptograr.Text != coi.cpt.E())
            {
                txtDadosArquivo.Text = DecryptStringxx(txtDescriptograr.Text);
                txtDescriptograr.Text = coi.cpt.E();
            }
        }


        /// <summary>
        /// Appends a modulo-11 check digit. Each digit is multiplied by the weight at its position,
        /// with weights 4, 3, 2 and then 9 down to 2 repeated. The sum is taken mod 11: remainders
        /// 0 and 1 give 0, and any other remainder r gives 11 minus r. For example, "12" gives 1*4
        /// + 2*3 = 10, remainder 10, check digit 1, and result "121".
        /// </summary>
        public static string CalcularChaveAcesso(string chaveSemDV)
        {
            // Pesos para o cálculo do dígito verificador
            int[] pesos = { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2,
                            9, 8, 7, 6, 5, 4, 3, 2,
                            9, 8, 7, 6, 5, 4, 3, 2,
                            9, 8, 7, 6, 5, 4, 3, 2,
                            9, 8, 7, 6, 5, 4, 3, 2, };

            // Somatório dos produtos dos dígitos pelos pesos
            int somatorio = 0;
            // The weight table has 43 entries, so input longer than 43 characters throws
            // IndexOutOfRangeException. Any non-digit character throws FormatException from
            // int.Parse. The caller in this file runs inside a per-line catch that handles both.
            for (int i = 0; i < chaveSemDV.Length; i++)
            {
                somatorio += int.Parse(chaveSemDV[i].ToString()) * pesos[i];
            }

            // Cálculo do dígito verificador
            int resto = somatorio % 11;
            int digitoVerificador;
            // Special case example: a sum of 22 leaves remainder 0 and a sum of 23 leaves
            // remainder 1. Both give check digit 0 rather than 11 or 10.
            if (resto == 0 || resto == 1)
                digitoVerificador = 0;
            else
                digitoVerificador = 11 - resto;

            // Montagem da chave de acesso completa
            string chaveAcesso = chaveSemDV + digitoVerificador.ToString();
            return chaveAcesso;
        }

        /// <summary>
        /// Rewrites one SPED-style file into local with company and related data replaced. The
        /// company record and two other record types get fixed values, and codes in coi.cpt.fg()
        /// records are renumbered from 1. Later records that refer to those codes are rewritten
        /// through lista_registro_0150, and 44-character keys get a new middle part and a
        /// recomputed check digit. Writing starts at the company record and stops at the first
        /// coi.cpt.CUu() record.
        /// </summary>
        public void criptograrSped_trocarCNPJ(string caminho)
        {
            Application.DoEvents();
            string caminho_e_nome_arquivo = System.IO.Path.GetFileName(caminho);


            if (caminho_e_nome_arquivo.Contains(coi.cpt.aB()))
            {
                // Same '-' split and company lookup as criptograrSped, with the same eight-part
                // requirement outside any try.
                var dados_arquivo = caminho_e_nome_arquivo.Split('-');
                string pegar_id_empresa = coi.cpt.E();

                A_D.SelecionarTodasEmpresas();

                foreach (Empresa Item in A_D.listaEmpresas)
                {
                    if (Item.Cnpj ==  A_D.DecryptString(dados_arquivo[0]).Replace(coi.cpt.aA(), coi.cpt.E()).Replace(coi.cpt.aa(), coi.cpt.E()).Replace(coi.cpt.aB(), coi.cpt.E()))
                    {
                        pegar_id_empresa = Item.id_sistema_interno + coi.cpt.ac();
                        break;
                    }
                }

                // This name differs from criptograrSped's. After the id and coi.cpt.cdS(), it
                // keeps parts 2, 3 and 4 joined with coi.cpt.aB(), then coi.cpt.cds(), then parts
                // 6 and 7 joined with coi.cpt.aB(). Parts 1 and 5 are dropped.
                caminho_e_nome_arquivo =  pegar_id_empresa + coi.cpt.cdS() + dados_arquivo[2] + coi.cpt.aB() + dados_arquivo[3] + coi.cpt.aB() + dados_arquivo[4] + coi.cpt.cds() + dados_arquivo[6] + coi.cpt.aB() + dados_arquivo[7];
            }


            string data_empresa = coi.cpt.E();
            // Holds index 7 of the company record. The coi.cpt.fg() handler compares it with each
            // record's code to tell the company's own entry from the others.
            string numero_cnpj = coi.cpt.E();

            // The output opens for appending as in criptograrSped. The sequential counter
            // especial_inicio is a local that restarts at 1 on each call.
            string caminho_final = local + caminho_e_nome_arquivo;

            // Criando a escrita para futuramente montar o txt já encriptado //
            StreamWriter sw = new StreamWriter(caminho_final, true, Encoding.Default);


            // Aqui tem esse pois cada código representa um registro, o registro 150, e caso exista algum erro ele acontece marcando o registro.
            // Essa variavel é local, basta dar um RESET.

            int especial_inicio = 1;

            string caminho_inicial = caminho;
            if (File.Exists(caminho_inicial))
            {
                // Lista resolvendo as referêcias do registro 150 //

                lista_registro_0150.Clear();
                try
                {
                    // Passo por todas as linhas do arquivo selecionado //
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(caminho_inicial, Encoding.Default))
                    {

                        string linha = string.Empty;

                        while ((linha = sr.ReadLine()) != null)
                        {
                            try
                            {
                                var parte_linha = linha.Split('|');


                                // Resolutor de problema removendo pulos do arquivo sped txt //
                                if (parte_linha.Length >= 7)
                                {
                                    // Index 7 is read before the length check. A company record
                                    // with exactly seven parts throws here; that line is skipped
                                    // by the catch and the writing gate stays closed.
                                    if (parte_linha[1] == coi.cpt.dd())
                                    {
                                        numero_cnpj = parte_linha[7];


                                        // With more than seven parts, indexes 6, 7 and 10 are
                                        // overwritten with fixed coi.cpt values. Index 10 needs
                                        // eleven parts; with fewer, the line throws before
                                        // data_empresa opens the gate.
                                        if (parte_linha.Length > 7)
                                        {
                                            // Zerando Dados que vai alterar a identidade da pessoa física //
                                            parte_linha[6] = coi.cpt.cdT();
                                            parte_linha[7] = coi.cpt.cdt();

                                            parte_linha[10] = coi.cpt.cdU();
                                        }

                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                        data_empresa = coi.cpt.CP();
                                    }

                                    // Indexes 2 to 10 are overwritten, so this record needs at
                                    // least eleven parts. With fewer, it throws and the line is
                                    // written as read once the gate is open.
                                    if (parte_linha[1] == coi.cpt.CVr())
                                    {

                                        parte_linha[2] = coi.cpt.cdT();
                                        parte_linha[3] = coi.cpt.cdu();
                                        parte_linha[4] = coi.cpt.cdV();
                                        parte_linha[5] = coi.cpt.E();
                                        parte_linha[6] = coi.cpt.E();
                                        parte_linha[7] = coi.cpt.cdv();
                                        parte_linha[8] = coi.cpt.E();
                                        parte_linha[9] = coi.cpt.E();
                                        parte_linha[10] = coi.cpt.E();


                                        // Trocar Linha //

                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }
                                    // Indexes 2 to 14 are overwritten, so this record needs at
                                    // least fifteen parts.
                                    if (parte_linha[1] == coi.cpt.Cty())
                                    {
                                        parte_linha[2] = coi.cpt.cdT();
                                        parte_linha[3] = coi.cpt.cdW();
                                        parte_linha[4] = coi.cpt.DL();
                                        parte_linha[5] = coi.cpt.cdt();
                                        parte_linha[6] = coi.cpt.E();
                                        parte_linha[7] = coi.cpt.E();
                                        parte_linha[8] = coi.cpt.E();
                                        parte_linha[9] = coi.cpt.E();
                                        parte_linha[10] = coi.cpt.cdv();
                                        parte_linha[11] = coi.cpt.E();
                                        parte_linha[12] = coi.cpt.E();
                                        parte_linha[13] = coi.cpt.CY();
                                        parte_linha[14] = coi.cpt.atV();


                                        linha = string.Join(coi.cpt.ai(), parte_linha);

                                    }

                                    if (parte_linha[1] == coi.cpt.fg())
                                    {
                                        // Index 3 is first overwritten with the encrypted original
                                        // code, so the old code can still be read back with the
                                        // decrypt box after index 2 is renumbered.
                                        if (parte_linha.Length > 7)
                                        {
                                            // Criptografar o código do 0150
                                            parte_linha[3]  = EncryptionHelper.EncryptString(parte_linha[2] );

                                            // The company's own entry is the one whose code equals
                                            // the saved company index 7. It maps to coi.cpt.cdt(),
                                            // indexes 2 and 5 get that value, and index 7 gets the
                                            // coi.cpt.E() value. Every other entry gets the next
                                            // sequential number. For example, codes A, then the
                                            // company's, then B become 1, the cdt value and 2.
                                            if (numero_cnpj != parte_linha[2])
                                            {
                                                // Pegar o código do campo 150 //
                                                registro_0150 R_0150 = new registro_0150();

                                                R_0150.codigo = parte_linha[2];

                                                // Criar código sequencial //
                                                R_0150.novo_codigo = especial_inicio.ToString();

                                                // A code seen twice is added twice. The lookups
                                                // below use FirstOrDefault, so they always take the
                                                // first mapping for that code.
                                                lista_registro_0150.Add(R_0150);


                                                parte_linha[2] = especial_inicio.ToString();

                                                // The counter advances only on this branch, so the
                                                // company's own entry does not use up a number.
                                                especial_inicio = especial_inicio + 1;


                                            }
                                            else
                                            {
                                                registro_0150 R_0150 = new registro_0150();

                                                R_0150.codigo = parte_linha[2];

                                                R_0150.novo_codigo = coi.cpt.cdt();

                                                lista_registro_0150.Add(R_0150);

                                                parte_linha[2] = especial_inicio.ToString(); ;

                                                parte_linha[2] = coi.cpt.cdt();

                                                parte_linha[5] = coi.cpt.cdt();


                                                parte_linha[7] = coi.cpt.E();
                                            }
                                        }

                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }

                                    if (parte_linha[1] == coi.cpt.dH())
                                    {
                                        if (parte_linha.Length > 7)
                                        {

                                            // The key in index 9 must be exactly 44 characters.
                                            // Any other length returns from the whole method, so
                                            // neither this line nor any later one is written.
                                            string chave_original = parte_linha[9];

                                            // Verificar se a chave de acesso tem 44 caracteres
                                            if (chave_original.Length != 44) return;

                                            // Keeps characters 0 to 5, puts coi.cpt.cdt() in place
                                            // of characters 6 to 19, and keeps characters 20 to
                                            // 42. The last original character is dropped, and
                                            // CalcularChaveAcesso appends a recomputed check digit
                                            // in its place. The result is 30 characters plus the
                                            // length of the cdt value, and it fits the 43-weight
                                            // table only if that value has at most 14 digits.
                                            string chave_modificada = chave_original.Substring(0, 6) + coi.cpt.cdt() + chave_original.Substring(20, 23);

                                            // Calcular o novo dígito verificador
                                            string chave_completa = CalcularChaveAcesso(chave_modificada);

                                            // Trocar o dado
                                            parte_linha[9] = chave_completa;


                                            // Trocar o código do 0150

                                            if (parte_linha[4] != coi.cpt.E())
                                            {
                                                // Passar por toda a lista
                                                registro_0150 R_0150 = lista_registro_0150.Where(c => c.codigo == parte_linha[4]).FirstOrDefault();

                                                // Looks up the first mapping for the original code
                                                // in index 4. A code with no earlier coi.cpt.fg()
                                                // record makes FirstOrDefault return null, so
                                                // reading novo_codigo throws. The per-line catch
                                                // then leaves the line as it was read.
                                                parte_linha[4] = R_0150.novo_codigo;
                                            }
                                        }

                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }

                                    if (parte_linha[1] == coi.cpt.cdw())
                                    {
                                        if (parte_linha.Length > 7)
                                        {

                                            // Same key rewrite, but on index 10. Here index 4 is
                                            // set directly to coi.cpt.cdt() instead of being
                                            // looked up.
                                            string chave_original = parte_linha[10];

                                            // Verificar se a chave de acesso tem 44 caracteres
                                            if (chave_original.Length != 44) return;

                                            string chave_modificada = chave_original.Substring(0, 6) + coi.cpt.cdt() + chave_original.Substring(20, 23);

                                            // Calcular o novo dígito verificador
                                            string chave_completa = CalcularChaveAcesso(chave_modificada);

                                            // Trocar o dado
                                            parte_linha[10] = chave_completa;

                                            // Trocar o código do 0150

                                            if (parte_linha[4] != coi.cpt.E())
                                            {
                                                parte_linha[4] = coi.cpt.cdt();
                                            }
                                        }

                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }

                                    // This record type and the next two rewrite only index 4
                                    // through the code mapping, with the same behaviour for
                                    // missing codes as above. Index 4 always exists here because
                                    // the enclosing check requires seven parts.
                                    if (parte_linha[1] == coi.cpt.cdX())
                                    {
                                        if (parte_linha[4] != coi.cpt.E())
                                        {
                                            // Passar por toda a lista
                                            registro_0150 R_0150 = lista_registro_0150.Where(c => c.codigo == parte_linha[4]).FirstOrDefault();

                                            parte_linha[4] = R_0150.novo_codigo;
                                        }
                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }

                                    if (parte_linha[1] == coi.cpt.di())
                                    {
                                        if (parte_linha[4] != coi.cpt.E())
                                        {
                                            // Passar por toda a lista
                                            registro_0150 R_0150 = lista_registro_0150.Where(c => c.codigo == parte_linha[4]).FirstOrDefault();

                                            parte_linha[4] = R_0150.novo_codigo;
                                        }
                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }

                                    if (parte_linha[1] == coi.cpt.cdx())
                                    {
                                        if (parte_linha[4] != coi.cpt.E())
                                        {
                                            // Passar por toda a lista
                                            registro_0150 R_0150 = lista_registro_0150.Where(c => c.codigo == parte_linha[4]).FirstOrDefault();

                                            parte_linha[4] = R_0150.novo_codigo;
                                        }
                                        linha = string.Join(coi.cpt.ai(), parte_linha);
                                    }

                                    // This record type refers to a code in index 2 rather than
                                    // index 4.
                                    if (parte_linha[1] == coi.cpt.CXm())
                                    {
                                        if (parte_linha.Length > 5)
                                        {
                                            if (parte_linha[2] != coi.cpt.E())
                                            {
                                                // Passar por toda a lista
                                                registro_0150 R_0150 = lista_registro_0150.Where(c => c.codigo == parte_linha[2]).FirstOrDefault();

                                                parte_linha[2] = R_0150.novo_codigo;
                                            }
                                        }
                                        linha = string.Join(coi.cpt.ai(), parte_linha);

                                    }
                                }

                                // Checked outside the seven-part test, so any line with at least
                                // two parts can end the file. The line is written even if the gate
                                // is closed, the writer is closed, and the loop ends before the
                                // gate write below, so the line appears once. No later line is
                                // read.
                                if (parte_linha[1] == coi.cpt.CUu())
                                {
                                    // Encerra o arquivo //

                                    sw.WriteLine(linha);


                                    sw.Close();
                                    break;
                                }

                            }
                            catch (System.Exception)
                            {
                                // Ignorado erros no arquivo original, alguns programas geram ponto e virgula no meio da linha.
                            }

                            // Same gate as in criptograrSped: lines before the company record are
                            // not written.
                            if (data_empresa != coi.cpt.E())
                            {

                                // Passando as linha e colocando no caminho cryptografado.
                                sw.WriteLine(linha);
                            }

                            Application.DoEvents();
                        }

                        Application.DoEvents();

                        // After the end record, this is a second Close on the same writer, which
                        // StreamWriter accepts without error.
                        if (data_empresa != coi.cpt.E())
                        {
                            // Fecho a escrita depois de passar por todas as linhas do arquivo.
                            sw.Close();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Failures outside the per-line try close the writer and show the exception
                    // message; lines already written stay in the output.
                    sw.Close();
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
