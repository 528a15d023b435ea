using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace LorveRen.W_classes
{
    /// <summary>
    /// EncryptFile and DecryptFile share one fixed key and IV from the string table, so changing
    /// either entry makes files encrypted earlier unreadable.
    /// </summary>
    public class Seguranca_dos_arquivos
    {
        //ENCRIPTA
        public void EncryptFile(string inputFilePath, string outputFilePath)
        {
            var name_file = Path.GetFileName(inputFilePath);
            string extension = Path.GetExtension(inputFilePath);
            // Files with these three names or this extension are skipped and no output is written.
            // The extension keeps its dot, and all comparisons are case-sensitive.
            if (name_file != Resources.StringTable.GetString313() && name_file != Resources.StringTable.GetString314() && name_file != Resources.StringTable.GetString315() && extension != Resources.StringTable.GetString97())
            {
                string key = Resources.StringTable.StringAt13204();
                string iv = Resources.StringTable.StringAt13205();
                using (Aes aesAlg = Aes.Create())
                {
                    // The key must be 16, 24 or 32 UTF-8 bytes and the IV 16 bytes, otherwise
                    // these setters throw.
                    aesAlg.Key = Encoding.UTF8.GetBytes(key);
                    aesAlg.IV = Encoding.UTF8.GetBytes(iv);

                    using (FileStream fsOutput = new FileStream(outputFilePath, FileMode.Create))
                    {
                        // Disposing this stream writes the final padded block, so it must close
                        // before fsOutput.
                        using (CryptoStream cryptoStream = new CryptoStream(fsOutput, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            using (FileStream fsInput = new FileStream(inputFilePath, FileMode.Open))
                            {
                                fsInput.CopyTo(cryptoStream);
                            }
                        }
                    }
                }
            }
        }




        // DESENCRIPTA
        public string DecryptFile(string encryptedFilePath)
        {
            // A wrong key, bad padding or a missing file all return null instead of throwing.
            try
            {
                string key = Resources.StringTable.StringAt13204();
                string iv = Resources.StringTable.StringAt13205();
                using (Aes aesAlg = Aes.Create())
                {
                    aesAlg.Key = Encoding.UTF8.GetBytes(key);
                    aesAlg.IV = Encoding.UTF8.GetBytes(iv);

                    using (FileStream fsInput = new FileStream(encryptedFilePath, FileMode.Open))
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(fsInput, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                        {
                            using (StreamReader srInput = new StreamReader(cryptoStream, Encoding.Default))
                            {
                                return srInput.ReadToEnd();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

                return null;
            }

        }

    }
}
