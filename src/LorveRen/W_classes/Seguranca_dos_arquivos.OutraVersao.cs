/*
 * Encrypts files with AES and decrypts them back to text, taking key and IV as UTF-8 bytes of
 * strings from coi.cpt. EncryptFile writes nothing for three file names given by coi.cpt, and
 * decryption needs the same key and IV.
 */
using System.IO;
using System.Security.Cryptography;
using System;
using System.Text;
namespace LorveRen.W_classes
{
    public class Seguranca_dos_arquivos
    {
        public void EncryptFile(string inputFilePath, string outputFilePath)
        {


            string name_file = System.IO.Path.GetFileName(inputFilePath);
            // Only the file name is compared, so a matching name in any folder is skipped
            // silently.
            if (name_file != coi.cpt.Cm() && 
                      name_file != coi.cpt.CN() && 
                      name_file != coi.cpt.Cn())
            {
              var key = coi.cpt.Csr();
                var iv = coi.cpt.CsS();

                using (Aes aesAlg = Aes.Create())
                {
                    // The UTF-8 byte count must be a valid AES size (16, 24 or 32 for the key, 16
                    // for the IV), or the setter throws, uncaught here.
                    aesAlg.Key = Encoding.UTF8.GetBytes(key);
                    aesAlg.IV = Encoding.UTF8.GetBytes(iv);

                    // Nested usings dispose in reverse order, so the CryptoStream writes its final
                    // padded block before the output file closes.
                    using (FileStream fsOutput = new FileStream(outputFilePath, FileMode.Create))
                    using (CryptoStream cryptoStream = new CryptoStream(fsOutput, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                    using (FileStream fsInput = new FileStream(inputFilePath, FileMode.Open))
                    {
                        fsInput.CopyTo(cryptoStream);
                    }
                }
            }

        }


        public string DecryptFile(string encryptedFilePath)
        {
            try
            {
                var key = coi.cpt.Csr();
                var iv = coi.cpt.CsS();

                using (Aes aesAlg = Aes.Create())
                {
                    aesAlg.Key = Encoding.UTF8.GetBytes(key);
                    aesAlg.IV = Encoding.UTF8.GetBytes(iv);

                    using (FileStream fsInput = new FileStream(encryptedFilePath, FileMode.Open))
                    using (CryptoStream cryptoStream = new CryptoStream(fsInput, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                    using (StreamReader reader = new StreamReader(cryptoStream, Encoding.Default))
                    {
                        return reader.ReadToEnd();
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
