/*
 * Encrypts and decrypts byte arrays, strings and files with Rijndael, using either a given key and
 * IV or ones derived from a password. Each password overload builds a fresh PasswordDeriveBytes
 * over the same fixed salt and takes 32 key bytes and then 16 IV bytes. One password therefore
 * always yields the same pair, so a Decrypt overload can open what its matching Encrypt overload
 * wrote. String overloads add UTF-16 encoding and Base64 around the byte overloads, and file
 * overloads stream through a CryptoStream in 4096-byte chunks.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace clsDocumentHandler
{
    public static class ClsEncryptDecrypt
    {
        /// <summary>
        /// Key must be 16, 24 or 32 bytes and IV 16 bytes, or the setters throw. With the default
        /// CBC mode and PKCS7 padding, output grows to the next whole block: 20 bytes give 32, and
        /// exactly 16 give 32 because a full padding block is added.
        /// </summary>
        public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            // Closing writes the final padded block into ms, so reading ms before this would lose
            // that block.
            cs.Close();
            return ms.ToArray();
        }
        /// <summary>
        /// Only Decrypt(string, string) with the same password reverses this, because it undoes
        /// both the Base64 and the UTF-16 step.
        /// </summary>
        public static string Encrypt(string clearText, string Password)
        {
            //First we need to turn the input string into a byte array.
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);

            PasswordDeriveBytes pd = new PasswordDeriveBytes(Password, new byte[]{0x50, 0x4c, 0x41, 0x43,
                                                                                  0x45, 0x48, 0x4f, 0x4c,
                                                                                  0x44, 0x45, 0x52, 0x30,
                                                                                  0x31});
            // The two GetBytes calls read one continuous derived stream, so the IV is the 16 bytes
            // after the key; every decrypt overload asks for them in this same 32-then-16 order.
            return Convert.ToBase64String(Encrypt(clearBytes, pd.GetBytes(32), pd.GetBytes(16)));

        }

        public static byte[] Encrypt(byte[] clearData, string Password)
        {
            PasswordDeriveBytes pd = new PasswordDeriveBytes(Password, new byte[]
                                      {0x50, 0x4c, 0x41, 0x43,
                                       0x45, 0x48, 0x4f, 0x4c,
                                       0x44, 0x45, 0x52, 0x30,
                                       0x31});
            return Encrypt(clearData, pd.GetBytes(32), pd.GetBytes(16));
        }

        /// <summary>
        /// fileOut is created or truncated at once, and the input is never loaded whole into
        /// memory.
        /// </summary>
        public static void Encrypt(string fileIn, string fileOut, string Password)
        {
            FileStream fin = new FileStream(fileIn, FileMode.Open,
                                            FileAccess.Read);
            FileStream fout = new FileStream(fileOut,
                                  FileMode.Create, FileAccess.Write);


            PasswordDeriveBytes pd = new PasswordDeriveBytes(Password, new byte[]{0x50, 0x4c, 0x41, 0x43,
                                                                                  0x45, 0x48, 0x4f, 0x4c,
                                                                                  0x44, 0x45, 0x52, 0x30,
                                                                                  0x31});
            Rijndael alg = Rijndael.Create();
            alg.Key = pd.GetBytes(32);
            alg.IV = pd.GetBytes(16);

            // Closing this CryptoStream also closes fout.
            CryptoStream cs = new CryptoStream(fout,
                          alg.CreateEncryptor(), CryptoStreamMode.Write);

            int bufferLen = 4096;
            byte[] buffer = new byte[bufferLen];
            int bytesRead;
            // The final pass, when Read returns 0, writes zero bytes and adds nothing.
            do
            {
                bytesRead = fin.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);
            } while (bytesRead != 0);

            cs.Close();
            fin.Close();
        }

        /// <summary>
        /// A wrong key or IV, or truncated data, usually shows up as a CryptographicException when
        /// Close checks the padding, not as garbage output.
        /// </summary>
        public static byte[] Decrypt(byte[] cipherData,
                                     byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();

            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms,
                alg.CreateDecryptor(), CryptoStreamMode.Write);

            cs.Write(cipherData, 0, cipherData.Length);

            cs.Close();
            return ms.ToArray();
        }

        /// <summary>
        /// cipherText must be Base64 or a FormatException is thrown; the plaintext bytes are read
        /// as UTF-16, as Encrypt(string, string) wrote them.
        /// </summary>
        public static string Decrypt(string cipherText, string Password)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);

            PasswordDeriveBytes pd = new PasswordDeriveBytes(Password, new byte[]{0x50, 0x4c, 0x41, 0x43,
                                                                                  0x45, 0x48, 0x4f, 0x4c,
                                                                                  0x44, 0x45, 0x52, 0x30,
                                                                                  0x31});

            byte[] decryptedData = Decrypt(cipherBytes,
                pd.GetBytes(32), pd.GetBytes(16));

            return System.Text.Encoding.Unicode.GetString(decryptedData);
        }

        public static byte[] Decrypt(byte[] cipherData, string Password)
        {
            PasswordDeriveBytes pd = new PasswordDeriveBytes(Password, new byte[]{0x50, 0x4c, 0x41, 0x43,
                                                                                  0x45, 0x48, 0x4f, 0x4c,
                                                                                  0x44, 0x45, 0x52, 0x30,
                                                                                  0x31});
            return Decrypt(cipherData, pd.GetBytes(32), pd.GetBytes(16));
        }

        public static void Decrypt(string fileIn,
                            string fileOut, string Password)
        {

            FileStream fin = new FileStream(fileIn, FileMode.Open,
                                           FileAccess.Read);
            FileStream fout = new FileStream(fileOut,
                                   FileMode.Create, FileAccess.Write);


            PasswordDeriveBytes pd = new PasswordDeriveBytes(Password, new byte[]{0x50, 0x4c, 0x41, 0x43,
                                                                                  0x45, 0x48, 0x4f, 0x4c,
                                                                                  0x44, 0x45, 0x52, 0x30,
                                                                                  0x31});

            Rijndael alg = Rijndael.Create();

            alg.Key = pd.GetBytes(32);
            alg.IV = pd.GetBytes(16);
            CryptoStream cs = new CryptoStream(fout,
              alg.CreateDecryptor(), CryptoStreamMode.Write);

            int bufferLen = 4096;
            byte[] buffer = new byte[bufferLen];
            int bytesRead;
            do
            {
                bytesRead = fin.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);
            } while (bytesRead != 0);

            // A wrong password usually fails only here, at the final block, after earlier chunks
            // are already in fileOut.
            cs.Close();
            fin.Close();
        }
    }
}
